/*
 * Lets the design page add five kinds of display widget: a large digital readout, small and large
 * double displays, and small and large bar gauges. Each creator method opens the widget
 * configuration dialog for its kind. On OK it builds a fresh widget, copies the settings from the
 * dialog's own configured widget onto it, places it to the right of everything already on
 * designpageTopPanel and records it in a list for that kind. The methods share the form's
 * serverTV, AppPath, m_ClientUsed and m_LanguageS, handing the same values first to the dialog and
 * then to the new widget.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates a large digital widget from the dialog's m_digitalWidget. When the dialog closes
        /// with any result other than OK, nothing is built. Any exception ends the method without a
        /// message. The panel and TheDigitalWidgets are updated only at the end, so a failure while
        /// copying leaves neither of them holding the widget.
        /// </summary>
        void CreateDigital1Widget()
        {
            try
            {
                // The dialog gets the same serverTV, AppPath and language that are later handed to
                // the new widget; m_ClientUsed follows on the next line.
                WidgetConfigDlg wgtCfg = new WidgetConfigDlg(serverTV, AppPath, m_LanguageS.LanguageSelected);
                wgtCfg.m_clientused = m_ClientUsed;
                // WidgetType is set before ShowDialog and selects the LargeDigital kind. After OK
                // this method reads m_digitalWidget, so the kind chosen here and the dialog member
                // read below have to match.
                wgtCfg.WidgetType = (int)WidgetConfigDlg.Widget.LargeDigital;
                if (wgtCfg.ShowDialog() == DialogResult.OK)
                {
                    LargeDigitalWidget digital;
                    LargeDigitalWidget.Digital_Struct digital_s;
                    LargeDigitalWidget.Digital_Struct cfgdialog_Digital_S;
                    digital = new LargeDigitalWidget();
                    // data_S starts as the new widget's own Digital_S, so any field not copied
                    // below keeps the value the fresh widget already had. Only id, name, the
                    // internal-alarm flag, both alarm set points and the overrange message are
                    // replaced before the value is assigned back to Digital_S.
                    digital_s = digital.Digital_S;
                    cfgdialog_Digital_S = wgtCfg.m_digitalWidget.Digital_S;
                    // Outline colour, border colour, lit-segment colour and font are copied one
                    // property at a time onto the new widget's own control. The dialog's control
                    // is read but not moved.
                    digital.digitalAnalogWgt.Outline.Color = wgtCfg.m_digitalWidget.digitalAnalogWgt.Outline.Color;
                    digital.digitalAnalogWgt.Border.Color = wgtCfg.m_digitalWidget.digitalAnalogWgt.Border.Color;
                    digital.digitalAnalogWgt.Segment.ColorOn = wgtCfg.m_digitalWidget.digitalAnalogWgt.Segment.ColorOn;
                    digital.digitalAnalogWgt.Font = wgtCfg.m_digitalWidget.digitalAnalogWgt.Font;
                    digital_s.id = cfgdialog_Digital_S.id;
                    digital_s.name = cfgdialog_Digital_S.name;
                    digital_s.useInternalAlarm = cfgdialog_Digital_S.useInternalAlarm;
                    digital_s.HAlarmSP = cfgdialog_Digital_S.HAlarmSP;
                    digital_s.LAlarmSP = cfgdialog_Digital_S.LAlarmSP;
                    digital_s.overangeMsg = cfgdialog_Digital_S.overangeMsg;
                    digital.Digital_S = digital_s;
                    // Only the overrange label's colours are copied for this kind; its font stays
                    // as the new widget created it.
                    digital.overrangeLabel.BackColor = wgtCfg.m_digitalWidget.overrangeLabel.BackColor;
                    digital.overrangeLabel.ForeColor = wgtCfg.m_digitalWidget.overrangeLabel.ForeColor;
                    // Every new large digital widget starts with its alarm label hidden, whatever
                    // the dialog's widget showed.
                    digital.alarmLabel.Visible = false;
                    // Label slots are copied by index, so label i keeps position i and a null slot
                    // in the dialog stays empty on the new widget. The new widget's Labels array
                    // must be at least as long as the dialog's; otherwise indexing throws and the
                    // catch below drops the whole widget.
                    for (int i = 0; i < wgtCfg.m_digitalWidget.Labels.Length; i++)
                    {
                        if (wgtCfg.m_digitalWidget.Labels[i] != null)
                        {
                            // Each present label becomes a new labelControl carrying the dialog
                            // label's index, id, name, precision, overrange message, location,
                            // font, text, colour and size. The location is kept unchanged and is
                            // taken relative to panelDigital, which receives the label.
                            digital.Labels[i] = new labelControl();
                            digital.Labels[i].m_Index = wgtCfg.m_digitalWidget.Labels[i].m_Index;
                            digital.Labels[i].m_Id = wgtCfg.m_digitalWidget.Labels[i].m_Id;
                            digital.Labels[i].m_Name = wgtCfg.m_digitalWidget.Labels[i].m_Name;
                            digital.Labels[i].m_Precision = wgtCfg.m_digitalWidget.Labels[i].m_Precision;
                            digital.Labels[i].overangeMsg = wgtCfg.m_digitalWidget.Labels[i].overangeMsg;
                            digital.Labels[i].Location = wgtCfg.m_digitalWidget.Labels[i].Location;
                            digital.Labels[i].label.Font = wgtCfg.m_digitalWidget.Labels[i].label.Font;
                            digital.Labels[i].label.Text = wgtCfg.m_digitalWidget.Labels[i].label.Text;
                            digital.Labels[i].label.ForeColor = wgtCfg.m_digitalWidget.Labels[i].label.ForeColor;
                            digital.Labels[i].Size = wgtCfg.m_digitalWidget.Labels[i].Size;
                            digital.Labels[i].m_wgtCfgDlg = wgtCfg;
                            digital.panelDigital.Controls.Add(digital.Labels[i]);
                        }
                    }
                    // Activation, deletion and precision state also come from the dialog's widget.
                    // AutoPrecision and the display's Precision are copied as two separate values.
                    digital.IsActivated = wgtCfg.m_digitalWidget.IsActivated;
                    digital.IsDeleted = wgtCfg.m_digitalWidget.IsDeleted;
                    digital.AutoPrecision = wgtCfg.m_digitalWidget.AutoPrecision;
                    digital.digitalAnalogWgt.Precision = wgtCfg.m_digitalWidget.digitalAnalogWgt.Precision;
                    // Layout stays suspended while the panel is measured and the widget is added.
                    // ResumeLayout(false) then resumes it without forcing an immediate layout
                    // pass.
                    designpageTopPanel.SuspendLayout();
                    // controlsWidth ends as the largest right edge, X plus Width, among the
                    // controls already on the panel. The new widget is not yet among them.
                    // Example: controls at X 10 with width 200 and at X 230 with width 150 give
                    // right edges 210 and 380, so controlsWidth is 380.
                    int controlsWidth = 0;
                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int xpos = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;
                        if (controlsWidth < xpos)
                            controlsWidth = xpos;
                    }
                    // The widget goes 20 pixels past the furthest right edge at Y 2. With
                    // controlsWidth 380 it lands at (400, 2); on an empty panel it lands at (20,
                    // 2). Each new widget therefore becomes the rightmost control on the panel.
                    digital.Location = new System.Drawing.Point(controlsWidth + 20, 2);
                    digital.Cursor = System.Windows.Forms.Cursors.Hand;
                    // The widget receives the same serverTV, AppPath, m_ClientUsed value and
                    // selected language that the dialog was created with.
                    digital.m_serverTV = serverTV;
                    digital.m_apppath = AppPath;
                    digital.m_clientused = m_ClientUsed;
                    digital.m_LanguageSelected = m_LanguageS.LanguageSelected;
                    // The widget joins the panel before it is recorded in TheDigitalWidgets. That
                    // list holds only large digital widgets; each of the other kinds created here
                    // has its own list.
                    designpageTopPanel.Controls.Add(digital);
                    designpageTopPanel.ResumeLayout(false);
                    TheDigitalWidgets.Add(digital);
                }
                // The dialog is disposed after every value has been read from it, on OK and on any
                // other result alike.
                wgtCfg.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a small double display widget. The flow is the same as in CreateDigital1Widget,
        /// but it reads the dialog's m_smalldoubleWidget and records the result in
        /// TheSmallDoubleWidgets.
        /// </summary>
        void CreateSmallDigital2Widget()
        {
            try
            {
                WidgetConfigDlg wgtCfg = new WidgetConfigDlg(serverTV, AppPath, m_LanguageS.LanguageSelected);
                wgtCfg.m_clientused = m_ClientUsed;
                // SmallDisplayDouble is the kind that makes m_smalldoubleWidget the member to read
                // once the dialog returns OK.
                wgtCfg.WidgetType = (int)WidgetConfigDlg.Widget.SmallDisplayDouble;
                if (wgtCfg.ShowDialog() == DialogResult.OK)
                {

                    SmallDisplayDoubleWidget data;
                    SmallDisplayDoubleWidget.Digital_Struct data_S;
                    SmallDisplayDoubleWidget.Digital_Struct cfgdialog_Digital_S;
                    data = new SmallDisplayDoubleWidget();
                    // As with the large digital widget, data_S starts from the new widget's own
                    // Digital_S. Only the six fields copied below change before it is assigned
                    // back.
                    data_S = data.Digital_S;
                    cfgdialog_Digital_S = wgtCfg.m_smalldoubleWidget.Digital_S;
                    // The display control takes its back colour, border colour, fore colour and
                    // font from the dialog's widget.
                    data.displayDoubleCtl.BackColor = wgtCfg.m_smalldoubleWidget.displayDoubleCtl.BackColor;
                    data.displayDoubleCtl.Border.Color = wgtCfg.m_smalldoubleWidget.displayDoubleCtl.Border.Color;
                    data.displayDoubleCtl.ForeColor = wgtCfg.m_smalldoubleWidget.displayDoubleCtl.ForeColor;
                    data.displayDoubleCtl.Font = wgtCfg.m_smalldoubleWidget.displayDoubleCtl.Font;
                    data_S.id = cfgdialog_Digital_S.id;
                    data_S.name = cfgdialog_Digital_S.name;
                    data_S.useInternalAlarm = cfgdialog_Digital_S.useInternalAlarm;
                    data_S.HAlarmSP = cfgdialog_Digital_S.HAlarmSP;
                    data_S.LAlarmSP = cfgdialog_Digital_S.LAlarmSP;
                    data_S.overangeMsg = cfgdialog_Digital_S.overangeMsg;
                    data.Digital_S = data_S;
                    data.overrangeLabel.BackColor = wgtCfg.m_smalldoubleWidget.overrangeLabel.BackColor;
                    data.overrangeLabel.ForeColor = wgtCfg.m_smalldoubleWidget.overrangeLabel.ForeColor;
                    // Unlike the large digital widget, this kind copies the overrange label's font
                    // along with its two colours.
                    data.overrangeLabel.Font = wgtCfg.m_smalldoubleWidget.overrangeLabel.Font;
                    data.alarmLabel.Visible = false;
                    // Labels are copied slot by slot into panelDisplay. The null-skipping and
                    // array-length rule are the same as for the large digital widget.
                    for (int i = 0; i < wgtCfg.m_smalldoubleWidget.Labels.Length; i++)
                    {
                        if (wgtCfg.m_smalldoubleWidget.Labels[i] != null)
                        {
                            data.Labels[i] = new labelControl();
                            data.Labels[i].m_Index = wgtCfg.m_smalldoubleWidget.Labels[i].m_Index;
                            data.Labels[i].m_Id = wgtCfg.m_smalldoubleWidget.Labels[i].m_Id;
                            data.Labels[i].m_Name = wgtCfg.m_smalldoubleWidget.Labels[i].m_Name;
                            data.Labels[i].m_Precision = wgtCfg.m_smalldoubleWidget.Labels[i].m_Precision;
                            data.Labels[i].overangeMsg = wgtCfg.m_smalldoubleWidget.Labels[i].overangeMsg;
                            data.Labels[i].Location = wgtCfg.m_smalldoubleWidget.Labels[i].Location;
                            data.Labels[i].label.Font = wgtCfg.m_smalldoubleWidget.Labels[i].label.Font;
                            data.Labels[i].label.Text = wgtCfg.m_smalldoubleWidget.Labels[i].label.Text;
                            data.Labels[i].label.ForeColor = wgtCfg.m_smalldoubleWidget.Labels[i].label.ForeColor;
                            data.Labels[i].Size = wgtCfg.m_smalldoubleWidget.Labels[i].Size;
                            data.Labels[i].m_wgtCfgDlg = wgtCfg;
                            data.panelDisplay.Controls.Add(data.Labels[i]);
                        }
                    }
                    data.IsActivated = wgtCfg.m_smalldoubleWidget.IsActivated;
                    data.IsDeleted = wgtCfg.m_smalldoubleWidget.IsDeleted;
                    data.AutoPrecision = wgtCfg.m_smalldoubleWidget.AutoPrecision;
                    // For this kind the precision sits in the display control's TextFormatting,
                    // and it is copied next to AutoPrecision.
                    data.displayDoubleCtl.TextFormatting.Precision = wgtCfg.m_smalldoubleWidget.displayDoubleCtl.TextFormatting.Precision;
                    designpageTopPanel.SuspendLayout();
                    // Placement follows the same rule: 20 pixels past the furthest right edge on
                    // designpageTopPanel, at Y 2.
                    int controlsWidth = 0;
                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int xpos = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;
                        if (controlsWidth < xpos)
                            controlsWidth = xpos;
                    }
                    data.Location = new System.Drawing.Point(controlsWidth + 20, 2);
                    data.Cursor = System.Windows.Forms.Cursors.Hand;
                    data.m_serverTV = serverTV;
                    data.m_apppath = AppPath;
                    data.m_clientused = m_ClientUsed;
                    data.m_LanguageSelected = m_LanguageS.LanguageSelected;
                    designpageTopPanel.Controls.Add(data);
                    designpageTopPanel.ResumeLayout(false);
                    // The widget is recorded in TheSmallDoubleWidgets, which is kept apart from
                    // the large double widgets.
                    TheSmallDoubleWidgets.Add(data);
                }
                wgtCfg.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a large double display widget. It matches CreateSmallDigital2Widget step for
        /// step, except that it uses the LargeDisplayDouble kind, reads m_doubleWidget and adds the
        /// result to TheDoubleWidgets.
        /// </summary>
        void CreateDigital2Widget()
        {
            try
            {
                WidgetConfigDlg wgtCfg = new WidgetConfigDlg(serverTV, AppPath, m_LanguageS.LanguageSelected);
                wgtCfg.m_clientused = m_ClientUsed;
                // LargeDisplayDouble has to be chosen here because the code below reads
                // m_doubleWidget rather than m_smalldoubleWidget.
                wgtCfg.WidgetType = (int)WidgetConfigDlg.Widget.LargeDisplayDouble;
                if (wgtCfg.ShowDialog() == DialogResult.OK)
                {

                    LargeDisplayDoubleWidget data;
                    LargeDisplayDoubleWidget.Digital_Struct data_S;
                    LargeDisplayDoubleWidget.Digital_Struct cfgdialog_Digital_S;
                    data = new LargeDisplayDoubleWidget();
                    // Fields of Digital_S not copied below keep the fresh widget's own values; the
                    // six copied ones are written back in a single assignment.
                    data_S = data.Digital_S;
                    cfgdialog_Digital_S = wgtCfg.m_doubleWidget.Digital_S;
                    data.displayDoubleCtl.BackColor = wgtCfg.m_doubleWidget.displayDoubleCtl.BackColor;
                    data.displayDoubleCtl.Border.Color = wgtCfg.m_doubleWidget.displayDoubleCtl.Border.Color;
                    data.displayDoubleCtl.ForeColor = wgtCfg.m_doubleWidget.displayDoubleCtl.ForeColor;
                    data.displayDoubleCtl.Font = wgtCfg.m_doubleWidget.displayDoubleCtl.Font;
                    data_S.id = cfgdialog_Digital_S.id;
                    data_S.name = cfgdialog_Digital_S.name;
                    data_S.useInternalAlarm = cfgdialog_Digital_S.useInternalAlarm;
                    data_S.HAlarmSP = cfgdialog_Digital_S.HAlarmSP;
                    data_S.LAlarmSP = cfgdialog_Digital_S.LAlarmSP;
                    data_S.overangeMsg = cfgdialog_Digital_S.overangeMsg;
                    data.Digital_S = data_S;
                    // Colours and font of the overrange label are copied, matching the small
                    // double display.
                    data.overrangeLabel.BackColor = wgtCfg.m_doubleWidget.overrangeLabel.BackColor;
                    data.overrangeLabel.ForeColor = wgtCfg.m_doubleWidget.overrangeLabel.ForeColor;
                    data.overrangeLabel.Font = wgtCfg.m_doubleWidget.overrangeLabel.Font;
                    data.alarmLabel.Visible = false;
                    // The dialog's labels are rebuilt into panelDisplay by index, and empty slots
                    // are skipped.
                    for (int i = 0; i < wgtCfg.m_doubleWidget.Labels.Length; i++)
                    {
                        if (wgtCfg.m_doubleWidget.Labels[i] != null)
                        {
                            data.Labels[i] = new labelControl();
                            data.Labels[i].m_Index = wgtCfg.m_doubleWidget.Labels[i].m_Index;
                            data.Labels[i].m_Id = wgtCfg.m_doubleWidget.Labels[i].m_Id;
                            data.Labels[i].m_Name = wgtCfg.m_doubleWidget.Labels[i].m_Name;
                            data.Labels[i].m_Precision = wgtCfg.m_doubleWidget.Labels[i].m_Precision;
                            data.Labels[i].overangeMsg = wgtCfg.m_doubleWidget.Labels[i].overangeMsg;
                            data.Labels[i].Location = wgtCfg.m_doubleWidget.Labels[i].Location;
                            data.Labels[i].label.Font = wgtCfg.m_doubleWidget.Labels[i].label.Font;
                            data.Labels[i].label.Text = wgtCfg.m_doubleWidget.Labels[i].label.Text;
                            data.Labels[i].label.ForeColor = wgtCfg.m_doubleWidget.Labels[i].label.ForeColor;
                            data.Labels[i].Size = wgtCfg.m_doubleWidget.Labels[i].Size;
                            data.Labels[i].m_wgtCfgDlg = wgtCfg;
                            data.panelDisplay.Controls.Add(data.Labels[i]);
                        }
                    }
                    data.IsActivated = wgtCfg.m_doubleWidget.IsActivated;
                    data.IsDeleted = wgtCfg.m_doubleWidget.IsDeleted;
                    data.AutoPrecision = wgtCfg.m_doubleWidget.AutoPrecision;
                    // Display precision is read from the dialog widget's TextFormatting, just as
                    // for the small double display.
                    data.displayDoubleCtl.TextFormatting.Precision = wgtCfg.m_doubleWidget.displayDoubleCtl.TextFormatting.Precision;
                    designpageTopPanel.SuspendLayout();
                    // Example: on a panel holding one widget at X 20 with width 300, controlsWidth
                    // becomes 320, so this widget is placed at (340, 2).
                    int controlsWidth = 0;
                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int xpos = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;
                        if (controlsWidth < xpos)
                            controlsWidth = xpos;
                    }
                    data.Location = new System.Drawing.Point(controlsWidth + 20, 2);
                    data.Cursor = System.Windows.Forms.Cursors.Hand;
                    data.m_serverTV = serverTV;
                    data.m_apppath = AppPath;
                    data.m_clientused = m_ClientUsed;
                    data.m_LanguageSelected = m_LanguageS.LanguageSelected;
                    designpageTopPanel.Controls.Add(data);
                    designpageTopPanel.ResumeLayout(false);
                    // The widget is recorded in TheDoubleWidgets only after it has been added to
                    // the panel.
                    TheDoubleWidgets.Add(data);
                }
                wgtCfg.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a small bar gauge from the dialog's m_smallbarWidget. Bar widgets carry a Bar_S
        /// settings value and a linear gauge instead of Digital_S and a digital display. They copy
        /// no precision, no overrange label and no alarm-label visibility.
        /// </summary>
        void CreateSmallBarWidget()
        {
            try
            {
                WidgetConfigDlg wgtCfg = new WidgetConfigDlg(serverTV, AppPath, m_LanguageS.LanguageSelected);
                wgtCfg.m_clientused = m_ClientUsed;
                // SmallBar selects the kind whose settings the dialog exposes through
                // m_smallbarWidget.
                wgtCfg.WidgetType = (int)WidgetConfigDlg.Widget.SmallBar;
                if (wgtCfg.ShowDialog() == DialogResult.OK)
                {
                    SmallBarWidget data;
                    SmallBarWidget.Bar_struct data_S;
                    SmallBarWidget.Bar_struct cfgdialog_Digital_S;
                    data = new SmallBarWidget();
                    // data_S begins as the new widget's own Bar_S, so any setting not listed below
                    // keeps its fresh default.
                    data_S = data.Bar_S;
                    cfgdialog_Digital_S = wgtCfg.m_smallbarWidget.Bar_S;
                    // Min and Span are copied together so the new gauge keeps the dialog's scale;
                    // tick colours, fore colour and font follow.
                    data.gaugeLinear.ScaleRange.Min = wgtCfg.m_smallbarWidget.gaugeLinear.ScaleRange.Min;
                    data.gaugeLinear.ScaleRange.Span = wgtCfg.m_smallbarWidget.gaugeLinear.ScaleRange.Span;
                    data.gaugeLinear.ScaleDisplay.TickMajor.Color = wgtCfg.m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMajor.Color;
                    data.gaugeLinear.ForeColor = wgtCfg.m_smallbarWidget.gaugeLinear.ForeColor;
                    data.gaugeLinear.ScaleDisplay.TickMinor.Color = wgtCfg.m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMinor.Color;
                    // Only the first pointer's colour and value are copied, so both gauges need at
                    // least one pointer.
                    data.gaugeLinear.Pointers[0].Color = wgtCfg.m_smallbarWidget.gaugeLinear.Pointers[0].Color;
                    data.gaugeLinear.Pointers[0].Value = wgtCfg.m_smallbarWidget.gaugeLinear.Pointers[0].Value;
                    data.gaugeLinear.Font = wgtCfg.m_smallbarWidget.gaugeLinear.Font;
                    // Exactly three colour sections, indices 0 to 2, are copied, each with its
                    // colour, start and stop. Both gauges need at least three sections, or
                    // indexing throws and the catch drops the widget.
                    data.gaugeLinear.ColorSections[0].Color = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[0].Color;
                    data.gaugeLinear.ColorSections[0].Start = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[0].Start;
                    data.gaugeLinear.ColorSections[0].Stop = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[0].Stop;
                    data.gaugeLinear.ColorSections[1].Color = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[1].Color;
                    data.gaugeLinear.ColorSections[1].Start = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[1].Start;
                    data.gaugeLinear.ColorSections[1].Stop = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[1].Stop;
                    data.gaugeLinear.ColorSections[2].Color = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[2].Color;
                    data.gaugeLinear.ColorSections[2].Start = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[2].Start;
                    data.gaugeLinear.ColorSections[2].Stop = wgtCfg.m_smallbarWidget.gaugeLinear.ColorSections[2].Stop;
                    // Bar_S takes the OPC-item flag, the main item's id and name, the min and max
                    // ids and names, and the internal-alarm flag. There are no alarm set points or
                    // overrange message for bars.
                    data_S.useOPCItem = cfgdialog_Digital_S.useOPCItem;
                    data_S.id = cfgdialog_Digital_S.id;
                    data_S.name = cfgdialog_Digital_S.name;
                    data_S.minId = cfgdialog_Digital_S.minId;
                    data_S.minName = cfgdialog_Digital_S.minName;
                    data_S.maxId = cfgdialog_Digital_S.maxId;
                    data_S.maxName = cfgdialog_Digital_S.maxName;
                    data_S.useInternalAlarm = cfgdialog_Digital_S.useInternalAlarm;
                    data.Bar_S = data_S;
                    // Labels go into panelBar by index; empty slots in the dialog's array stay
                    // empty here.
                    for (int i = 0; i < wgtCfg.m_smallbarWidget.Labels.Length; i++)
                    {
                        if (wgtCfg.m_smallbarWidget.Labels[i] != null)
                        {
                            data.Labels[i] = new labelControl();
                            data.Labels[i].m_Index = wgtCfg.m_smallbarWidget.Labels[i].m_Index;
                            data.Labels[i].m_Id = wgtCfg.m_smallbarWidget.Labels[i].m_Id;
                            data.Labels[i].m_Name = wgtCfg.m_smallbarWidget.Labels[i].m_Name;
                            data.Labels[i].m_Precision = wgtCfg.m_smallbarWidget.Labels[i].m_Precision;
                            data.Labels[i].overangeMsg = wgtCfg.m_smallbarWidget.Labels[i].overangeMsg;
                            data.Labels[i].Location = wgtCfg.m_smallbarWidget.Labels[i].Location;
                            data.Labels[i].label.Font = wgtCfg.m_smallbarWidget.Labels[i].label.Font;
                            data.Labels[i].label.Text = wgtCfg.m_smallbarWidget.Labels[i].label.Text;
                            data.Labels[i].label.ForeColor = wgtCfg.m_smallbarWidget.Labels[i].label.ForeColor;
                            data.Labels[i].Size = wgtCfg.m_smallbarWidget.Labels[i].Size;
                            data.Labels[i].m_wgtCfgDlg = wgtCfg;
                            data.panelBar.Controls.Add(data.Labels[i]);
                        }
                    }
                    // After the labels, only activation and deletion state are copied; bars have
                    // no precision setting.
                    data.IsActivated = wgtCfg.m_smallbarWidget.IsActivated;
                    data.IsDeleted = wgtCfg.m_smallbarWidget.IsDeleted;
                    designpageTopPanel.SuspendLayout();
                    // The gauge is placed 20 pixels right of the furthest control on
                    // designpageTopPanel, at Y 2.
                    int controlsWidth = 0;
                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int xpos = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;
                        if (controlsWidth < xpos)
                            controlsWidth = xpos;
                    }
                    data.Location = new System.Drawing.Point(controlsWidth + 20, 2);
                    data.Cursor = System.Windows.Forms.Cursors.Hand;
                    data.m_serverTV = serverTV;
                    data.m_apppath = AppPath;
                    data.m_clientused = m_ClientUsed;
                    data.m_LanguageSelected = m_LanguageS.LanguageSelected;
                    designpageTopPanel.Controls.Add(data);
                    designpageTopPanel.ResumeLayout(false);
                    // The gauge is recorded in TheSmallBarWidgets, separate from the large bars.
                    TheSmallBarWidgets.Add(data);
                }
                // The dialog is disposed whether or not a gauge was created.
                wgtCfg.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates a large bar gauge. It mirrors CreateSmallBarWidget, with the LargeBar kind, the
        /// dialog's m_barWidget and the TheBarWidgets list.
        /// </summary>
        void CreateBarWidget()
        {
            try
            {
                WidgetConfigDlg wgtCfg = new WidgetConfigDlg(serverTV, AppPath, m_LanguageS.LanguageSelected);
                wgtCfg.m_clientused = m_ClientUsed;
                // LargeBar has to match the m_barWidget member that is read once the dialog
                // returns OK.
                wgtCfg.WidgetType = (int)WidgetConfigDlg.Widget.LargeBar;
                if (wgtCfg.ShowDialog() == DialogResult.OK)
                {
                    LargeBarWiget data;
                    LargeBarWiget.Bar_struct data_S;
                    LargeBarWiget.Bar_struct cfgdialog_Digital_S;
                    data = new LargeBarWiget();
                    data_S = data.Bar_S;
                    cfgdialog_Digital_S = wgtCfg.m_barWidget.Bar_S;
                    // Scale range, tick colours, the first pointer and three colour sections are
                    // copied exactly as for the small bar, with the same pointer and section count
                    // requirements.
                    data.gaugeLinear.ScaleRange.Min = wgtCfg.m_barWidget.gaugeLinear.ScaleRange.Min;
                    data.gaugeLinear.ScaleRange.Span = wgtCfg.m_barWidget.gaugeLinear.ScaleRange.Span;
                    data.gaugeLinear.ScaleDisplay.TickMajor.Color = wgtCfg.m_barWidget.gaugeLinear.ScaleDisplay.TickMajor.Color;
                    data.gaugeLinear.ForeColor = wgtCfg.m_barWidget.gaugeLinear.ForeColor;
                    data.gaugeLinear.ScaleDisplay.TickMinor.Color = wgtCfg.m_barWidget.gaugeLinear.ScaleDisplay.TickMinor.Color;
                    data.gaugeLinear.Pointers[0].Color = wgtCfg.m_barWidget.gaugeLinear.Pointers[0].Color;
                    data.gaugeLinear.Pointers[0].Value = wgtCfg.m_barWidget.gaugeLinear.Pointers[0].Value;
                    data.gaugeLinear.Font = wgtCfg.m_barWidget.gaugeLinear.Font;
                    data.gaugeLinear.ColorSections[0].Color = wgtCfg.m_barWidget.gaugeLinear.ColorSections[0].Color;
                    data.gaugeLinear.ColorSections[0].Start = wgtCfg.m_barWidget.gaugeLinear.ColorSections[0].Start;
                    data.gaugeLinear.ColorSections[0].Stop = wgtCfg.m_barWidget.gaugeLinear.ColorSections[0].Stop;
                    data.gaugeLinear.ColorSections[1].Color = wgtCfg.m_barWidget.gaugeLinear.ColorSections[1].Color;
                    data.gaugeLinear.ColorSections[1].Start = wgtCfg.m_barWidget.gaugeLinear.ColorSections[1].Start;
                    data.gaugeLinear.ColorSections[1].Stop = wgtCfg.m_barWidget.gaugeLinear.ColorSections[1].Stop;
                    data.gaugeLinear.ColorSections[2].Color = wgtCfg.m_barWidget.gaugeLinear.ColorSections[2].Color;
                    data.gaugeLinear.ColorSections[2].Start = wgtCfg.m_barWidget.gaugeLinear.ColorSections[2].Start;
                    data.gaugeLinear.ColorSections[2].Stop = wgtCfg.m_barWidget.gaugeLinear.ColorSections[2].Stop;
                    // The same eight Bar_S fields as for the small bar are copied and then written
                    // back in one assignment.
                    data_S.useOPCItem = cfgdialog_Digital_S.useOPCItem;
                    data_S.id = cfgdialog_Digital_S.id;
                    data_S.name = cfgdialog_Digital_S.name;
                    data_S.minId = cfgdialog_Digital_S.minId;
                    data_S.minName = cfgdialog_Digital_S.minName;
                    data_S.maxId = cfgdialog_Digital_S.maxId;
                    data_S.maxName = cfgdialog_Digital_S.maxName;
                    data_S.useInternalAlarm = cfgdialog_Digital_S.useInternalAlarm;
                    data.Bar_S = data_S;
                    // Each present label is rebuilt as a new labelControl inside panelBar at the
                    // same index.
                    for (int i = 0; i < wgtCfg.m_barWidget.Labels.Length; i++)
                    {
                        if (wgtCfg.m_barWidget.Labels[i] != null)
                        {
                            data.Labels[i] = new labelControl();
                            data.Labels[i].m_Index = wgtCfg.m_barWidget.Labels[i].m_Index;
                            data.Labels[i].m_Id = wgtCfg.m_barWidget.Labels[i].m_Id;
                            data.Labels[i].m_Name = wgtCfg.m_barWidget.Labels[i].m_Name;
                            data.Labels[i].m_Precision = wgtCfg.m_barWidget.Labels[i].m_Precision;
                            data.Labels[i].overangeMsg = wgtCfg.m_barWidget.Labels[i].overangeMsg;
                            data.Labels[i].Location = wgtCfg.m_barWidget.Labels[i].Location;
                            data.Labels[i].label.Font = wgtCfg.m_barWidget.Labels[i].label.Font;
                            data.Labels[i].label.Text = wgtCfg.m_barWidget.Labels[i].label.Text;
                            data.Labels[i].label.ForeColor = wgtCfg.m_barWidget.Labels[i].label.ForeColor;
                            data.Labels[i].Size = wgtCfg.m_barWidget.Labels[i].Size;
                            data.Labels[i].m_wgtCfgDlg = wgtCfg;
                            data.panelBar.Controls.Add(data.Labels[i]);
                        }
                    }
                    data.IsActivated = wgtCfg.m_barWidget.IsActivated;
                    data.IsDeleted = wgtCfg.m_barWidget.IsDeleted;

                    // Layout is suspended around measuring and adding, as for the other kinds.
                    designpageTopPanel.SuspendLayout();
                    int controlsWidth = 0;
                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int xpos = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;
                        if (controlsWidth < xpos)
                            controlsWidth = xpos;
                    }
                    // Example: with right edges at 420 and 760 on the panel, controlsWidth is 760
                    // and the gauge goes to (780, 2).
                    data.Location = new Point(controlsWidth + 20, 2);
                    data.Cursor = Cursors.Hand;
                    data.m_serverTV = serverTV;
                    data.m_apppath = AppPath;
                    data.m_clientused = m_ClientUsed;
                    data.m_LanguageSelected = m_LanguageS.LanguageSelected;
                    designpageTopPanel.Controls.Add(data);
                    designpageTopPanel.ResumeLayout(false);
                    // The gauge is recorded in TheBarWidgets only after it is on the panel.
                    TheBarWidgets.Add(data);
                }
                wgtCfg.Dispose();
            }
            catch
            {
            }
        }
    }
}
