/*
 * Fills the widget configuration dialog from the current settings of one widget when the form
 * loads. WidgetType picks the branch. Each branch reuses the widget held in its field, or creates
 * one, places it on the form as a live preview, and copies its settings struct and control
 * properties into the shared editors. Non-trend widgets share one set of editors, so each branch
 * relabels, hides or disables the ones that do not apply. After the switch, one final step enables
 * or disables the alarm set-point editors for all types, including the trend tab control if it
 * exists.
 */
namespace Navigator6000
{
    using Iocomp.Classes;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class WidgetConfigDlg : Form
    {
        /// <summary>
        /// Load handler: WidgetType must be set before the form is shown. A value that matches no
        /// case skips the switch and runs only the closing alarm-editor step.
        /// </summary>
        private void WidgetConfigDlg_Load(object sender, EventArgs e)
        {
            // Runs before the switch, so any text the branches assign afterwards, such as the tick
            // labels from m_TextString, is set after the language pass.
            this.WidgetConfigLanguageChange();
            this.widgetscomboBox.SelectedIndex = 0;
            // These locals are shared across branches: num is a loop counter in the trend branch
            // and a precision holder in the small display-double branch, and num3 carries
            // precision values into the NumericUpDown.
            int num;
            int num2;
            decimal num3;
            SmallThermometerWgt.Thermometer_struct thermometer_S;
            LargeThermometerWidget.Thermometer_struct lThermometer_Struct;
            SmallDigitalWidget.Digital_Struct digital_S;
            LargeDigitalWidget.Digital_Struct lDigital_Struct;
            SmallDisplayDoubleWidget.Digital_Struct digital_Struct3;
            LargeDisplayDoubleWidget.Digital_Struct digital_Struct4;
            SmallBarWidget.Bar_struct bar_S;
            LargeBarWiget.Bar_struct bar_Struct2;
            TrendWidget.Trend_Struct trend_S;
            TrendWidget.Channel_Struct channel_2;
            TrendWidget.Trend_Struct trend_Struct2;
            float num6;
            // Each case follows the same pattern: get or create the widget, place it, read its
            // struct, fill the editors, then show or hide the delete button from ShowDeleteBtn.
            switch (this.WidgetType)
            {
                case (int)WidgetConfigDlg.Widget.SmallThermometer:
                    // A widget already in the field is reused with its current settings; otherwise
                    // a default one is created, and its default struct feeds the editors below.
                    if (this.m_smallthermoWidget == null)
                    {
                        this.m_smallthermoWidget = new SmallThermometerWgt();
                    }
                    else
                    {
                        // Only a reused widget is given this fixed size; a newly created one keeps
                        // whatever size its constructor sets.
                        this.m_smallthermoWidget.Size = new Size(90, 180);
                    }
                    // The location is set and the control added on every load, so the preview
                    // always appears at the same place on the dialog.
                    this.m_smallthermoWidget.Location = new Point(0x270, 0x48);
                    this.Controls.Add(this.m_smallthermoWidget);
                    // The struct holds the item names, alarm set points and flags that the
                    // widget's control properties do not carry.
                    thermometer_S = this.m_smallthermoWidget.Thermometer_S;
                    // The min/max text boxes serve two modes, chosen by useOPCItem: numeric scale
                    // limits, or the names of the items that supply the limits.
                    this.minmaxcheckBox.Checked = thermometer_S.useOPCItem;
                    // Unchecked means fixed limits, so the scale range is shown as numbers, for
                    // example "0" and "100"; checked shows minName and maxName instead.
                    if (!this.minmaxcheckBox.Checked)
                    {
                        this.mintextBox.Text = this.m_smallthermoWidget.chanthermometer.ScaleRange.Min.ToString();
                        this.maxtextBox.Text = this.m_smallthermoWidget.chanthermometer.ScaleRange.Max.ToString();
                    }
                    else
                    {
                        this.mintextBox.Text = thermometer_S.minName;
                        this.maxtextBox.Text = thermometer_S.maxName;
                    }
                    // Selects the first entry of the labels list so the editors start on a defined
                    // choice.
                    this.labelscomboBox.SelectedIndex = 0;
                    // The three tick pickers and the value picker are loaded from the
                    // thermometer's scale ticks and pointer.
                    this.tickMajorcolorPicker.SelectedColor = this.m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color;
                    this.tickmajorforecolorPicker.SelectedColor = this.m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor;
                    this.tickminorcolorPicker.SelectedColor = this.m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color;
                    this.valuecolorPicker.SelectedColor = this.m_smallthermoWidget.chanthermometer.Pointer.ForeColor;
                    // Shows the font as "Name, Sizept, Style"; for example, Arial at 8.25 in bold
                    // gives "Arial, 8.25pt, Bold".
                    this.scaleFonttextBox.Text = this.m_smallthermoWidget.chanthermometer.Font.Name + ", " + this.m_smallthermoWidget.chanthermometer.Font.Size.ToString() + "pt, " + this.m_smallthermoWidget.chanthermometer.Font.Style;
                    this.scaleIDtextBox.Text = thermometer_S.name;
                    // Alarm set points are shown as their default ToString text and only become
                    // editable through the client check after the switch.
                    this.hAlarmSPtextBox.Text = thermometer_S.HAlarmSP.ToString();
                    this.lAlarmSPtextBox.Text = thermometer_S.LAlarmSP.ToString();
                    this.internalAlarmcheckBox.Checked = thermometer_S.useInternalAlarm;
                    this.activatecheckBox.Checked = this.m_smallthermoWidget.IsActivated;
                    // Each branch ends the same way: the delete button is shown only when the
                    // caller asked for it through ShowDeleteBtn.
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // The large thermometer follows the same steps as the small one, with a larger
                // reset size and a different preview position.
                case (int)WidgetConfigDlg.Widget.LargeThermometer:
                    if (this.m_thermoWidget == null)
                    {
                        this.m_thermoWidget = new LargeThermometerWidget();
                    }
                    else
                    {
                        this.m_thermoWidget.Size = new Size(130, 260);
                    }
                    this.m_thermoWidget.Location = new Point(600, 0x1c);
                    this.Controls.Add(this.m_thermoWidget);
                    lThermometer_Struct = this.m_thermoWidget.Thermometer_S;
                    this.minmaxcheckBox.Checked = lThermometer_Struct.useOPCItem;
                    if (!this.minmaxcheckBox.Checked)
                    {
                        this.mintextBox.Text = this.m_thermoWidget.chanthermometer.ScaleRange.Min.ToString();
                        this.maxtextBox.Text = this.m_thermoWidget.chanthermometer.ScaleRange.Max.ToString();
                    }
                    else
                    {
                        this.mintextBox.Text = lThermometer_Struct.minName;
                        this.maxtextBox.Text = lThermometer_Struct.maxName;
                    }
                    this.labelscomboBox.SelectedIndex = 0;
                    this.tickMajorcolorPicker.SelectedColor = this.m_thermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color;
                    this.tickmajorforecolorPicker.SelectedColor = this.m_thermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor;
                    this.tickminorcolorPicker.SelectedColor = this.m_thermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color;
                    this.valuecolorPicker.SelectedColor = this.m_thermoWidget.chanthermometer.Pointer.ForeColor;
                    this.scaleFonttextBox.Text = this.m_thermoWidget.chanthermometer.Font.Name + ", " + this.m_thermoWidget.chanthermometer.Font.Size.ToString() + "pt, " + this.m_thermoWidget.chanthermometer.Font.Style;
                    this.scaleIDtextBox.Text = lThermometer_Struct.name;
                    this.hAlarmSPtextBox.Text = lThermometer_Struct.HAlarmSP.ToString();
                    this.lAlarmSPtextBox.Text = lThermometer_Struct.LAlarmSP.ToString();
                    this.internalAlarmcheckBox.Checked = lThermometer_Struct.useInternalAlarm;
                    this.activatecheckBox.Checked = this.m_thermoWidget.IsActivated;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // Digital widgets have no scale, so this branch turns off the min/max and
                // minor-tick editors and reuses the remaining editors for other properties.
                case (int)WidgetConfigDlg.Widget.SmallDigital:
                    // The over-range message editor is shown only by the digital and
                    // display-double branches.
                    this.overangeLabel.Visible = true;
                    this.overangeTextBox.Visible = true;
                    if (this.m_smalldigitalWidget == null)
                    {
                        this.m_smalldigitalWidget = new SmallDigitalWidget();
                    }
                    else
                    {
                        this.m_smalldigitalWidget.Size = new Size(150, 0x4c);
                    }
                    this.m_smalldigitalWidget.Location = new Point(0x250, 0x70);
                    this.Controls.Add(this.m_smalldigitalWidget);
                    digital_S = this.m_smalldigitalWidget.Digital_S;
                    // The min/max group is disabled because the digital display has no scale range
                    // to edit.
                    this.minMaxgroupBox.Enabled = false;
                    this.labelscomboBox.SelectedIndex = 0;
                    // Relabels the major-tick editor; its picker now holds the outline colour of
                    // the digital display.
                    this.tickMajorlabel.Text = this.m_TextString[0];
                    this.tickMajorcolorPicker.SelectedColor = this.m_smalldigitalWidget.digitalAnalogWgt.Outline.Color;
                    // The major-tick fore-colour picker is reused for the border colour, and its
                    // label is changed to match.
                    this.tickmajorforecolorPicker.SelectedColor = this.m_smalldigitalWidget.digitalAnalogWgt.Border.Color;
                    this.tickmajorforecolorlabel.Text = this.m_TextString[1];
                    this.tickMinorColorLabel.Enabled = false;
                    this.tickminorcolorPicker.Enabled = false;
                    // The value colour is the colour of the lit segments.
                    this.valuecolorPicker.SelectedColor = this.m_smalldigitalWidget.digitalAnalogWgt.Segment.ColorOn;
                    this.scaleFonttextBox.Text = this.m_smalldigitalWidget.digitalAnalogWgt.Font.Name + ", " + this.m_smalldigitalWidget.digitalAnalogWgt.Font.Size.ToString() + "pt, " + this.m_smalldigitalWidget.digitalAnalogWgt.Font.Style;
                    this.scaleIDtextBox.Text = digital_S.name;
                    // All three font editors are disabled for both digital widgets, although the
                    // current font is still shown in the text box.
                    this.scaleFontLabel.Enabled = false;
                    this.scaleFonttextBox.Enabled = false;
                    this.scaleFontBtn.Enabled = false;
                    // With auto precision on, the manual precision label and spinner are hidden;
                    // turning it off shows them.
                    this.autoprecisioncheckBox.Visible = true;
                    this.autoprecisioncheckBox.Checked = this.m_smalldigitalWidget.AutoPrecision;
                    this.precisionlabel.Visible = !this.m_smalldigitalWidget.AutoPrecision;
                    this.precisionnumericUpDown.Visible = !this.m_smalldigitalWidget.AutoPrecision;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException if the precision lies
                    // outside the spinner's Minimum..Maximum, so that range must include every
                    // precision the widget can hold.
                    this.precisionnumericUpDown.Value = (decimal)this.m_smalldigitalWidget.digitalAnalogWgt.Precision;
                    this.hAlarmSPtextBox.Text = digital_S.HAlarmSP.ToString();
                    this.lAlarmSPtextBox.Text = digital_S.LAlarmSP.ToString();
                    this.internalAlarmcheckBox.Checked = digital_S.useInternalAlarm;
                    // The over-range message comes straight from the struct, so a null or empty
                    // message leaves the box empty.
                    this.overangeTextBox.Text = digital_S.overangeMsg;
                    this.activatecheckBox.Checked = this.m_smalldigitalWidget.IsActivated;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // Same steps as the small digital branch, with a larger reset size and a different
                // preview position.
                case (int)WidgetConfigDlg.Widget.LargeDigital:
                    this.overangeLabel.Visible = true;
                    this.overangeTextBox.Visible = true;
                    if (this.m_digitalWidget == null)
                    {
                        this.m_digitalWidget = new LargeDigitalWidget();
                    }
                    else
                    {
                        this.m_digitalWidget.Size = new Size(0xe0, 0x74);
                    }
                    this.m_digitalWidget.Location = new Point(0x220, 0x60);
                    this.Controls.Add(this.m_digitalWidget);
                    lDigital_Struct = this.m_digitalWidget.Digital_S;
                    this.minMaxgroupBox.Enabled = false;
                    this.labelscomboBox.SelectedIndex = 0;
                    this.tickMajorlabel.Text = this.m_TextString[0];
                    this.tickMajorcolorPicker.SelectedColor = this.m_digitalWidget.digitalAnalogWgt.Outline.Color;
                    this.tickmajorforecolorPicker.SelectedColor = this.m_digitalWidget.digitalAnalogWgt.Border.Color;
                    this.tickmajorforecolorlabel.Text = this.m_TextString[1];
                    this.tickMinorColorLabel.Enabled = false;
                    this.tickminorcolorPicker.Enabled = false;
                    this.valuecolorPicker.SelectedColor = this.m_digitalWidget.digitalAnalogWgt.Segment.ColorOn;
                    this.scaleFonttextBox.Text = this.m_digitalWidget.digitalAnalogWgt.Font.Name + ", " + this.m_digitalWidget.digitalAnalogWgt.Font.Size.ToString() + "pt, " + this.m_digitalWidget.digitalAnalogWgt.Font.Style;
                    this.scaleIDtextBox.Text = lDigital_Struct.name;
                    this.scaleFontLabel.Enabled = false;
                    this.scaleFonttextBox.Enabled = false;
                    this.scaleFontBtn.Enabled = false;
                    this.autoprecisioncheckBox.Visible = true;
                    this.autoprecisioncheckBox.Checked = this.m_digitalWidget.AutoPrecision;
                    this.precisionlabel.Visible = !this.m_digitalWidget.AutoPrecision;
                    this.precisionnumericUpDown.Visible = !this.m_digitalWidget.AutoPrecision;
                    this.precisionnumericUpDown.Value = (decimal)this.m_digitalWidget.digitalAnalogWgt.Precision;
                    this.hAlarmSPtextBox.Text = lDigital_Struct.HAlarmSP.ToString();
                    this.lAlarmSPtextBox.Text = lDigital_Struct.LAlarmSP.ToString();
                    this.internalAlarmcheckBox.Checked = lDigital_Struct.useInternalAlarm;
                    this.overangeTextBox.Text = lDigital_Struct.overangeMsg;
                    this.activatecheckBox.Checked = this.m_digitalWidget.IsActivated;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // The display-double branch is like the digital ones, but its colours come from
                // the display control's back, border and fore colours, and its font editors stay
                // enabled.
                case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                    this.overangeLabel.Visible = true;
                    this.overangeTextBox.Visible = true;
                    if (this.m_smalldoubleWidget == null)
                    {
                        this.m_smalldoubleWidget = new SmallDisplayDoubleWidget();
                    }
                    else
                    {
                        this.m_smalldoubleWidget.Size = new Size(150, 0x4c);
                    }
                    this.m_smalldoubleWidget.Location = new Point(0x250, 0x70);
                    this.Controls.Add(this.m_smalldoubleWidget);
                    digital_Struct3 = this.m_smalldoubleWidget.Digital_S;
                    this.minMaxgroupBox.Enabled = false;
                    this.labelscomboBox.SelectedIndex = 0;
                    this.tickMajorlabel.Text = this.m_TextString[0];
                    // The major-tick picker holds the display's background colour here, not the
                    // outline colour used by the digital widgets.
                    this.tickMajorcolorPicker.SelectedColor = this.m_smalldoubleWidget.displayDoubleCtl.BackColor;
                    this.tickmajorforecolorPicker.SelectedColor = this.m_smalldoubleWidget.displayDoubleCtl.Border.Color;
                    this.tickmajorforecolorlabel.Text = this.m_TextString[1];
                    this.tickMinorColorLabel.Enabled = false;
                    this.tickminorcolorPicker.Enabled = false;
                    this.valuecolorPicker.SelectedColor = this.m_smalldoubleWidget.displayDoubleCtl.ForeColor;
                    this.scaleFonttextBox.Text = this.m_smalldoubleWidget.displayDoubleCtl.Font.Name + ", " + this.m_smalldoubleWidget.displayDoubleCtl.Font.Size.ToString() + "pt, " + this.m_smalldoubleWidget.displayDoubleCtl.Font.Style;
                    // Unlike the digital branches, the font label, box and button are not disabled
                    // here, so the font stays editable.
                    this.scaleIDtextBox.Text = digital_Struct3.name;
                    this.autoprecisioncheckBox.Visible = true;
                    this.autoprecisioncheckBox.Checked = this.m_smalldoubleWidget.AutoPrecision;
                    this.precisionlabel.Visible = !this.m_smalldoubleWidget.AutoPrecision;
                    this.precisionnumericUpDown.Visible = !this.m_smalldoubleWidget.AutoPrecision;
                    // Precision comes from TextFormatting and is converted to decimal for the
                    // spinner; for example, 2 becomes 2m, and the same range limit on
                    // NumericUpDown.Value applies.
                    num = this.m_smalldoubleWidget.displayDoubleCtl.TextFormatting.Precision;
                    num3 = new decimal(num);
                    this.precisionnumericUpDown.Value = num3;
                    this.hAlarmSPtextBox.Text = digital_Struct3.HAlarmSP.ToString();
                    this.lAlarmSPtextBox.Text = digital_Struct3.LAlarmSP.ToString();
                    this.internalAlarmcheckBox.Checked = digital_Struct3.useInternalAlarm;
                    this.overangeTextBox.Text = digital_Struct3.overangeMsg;
                    this.activatecheckBox.Checked = this.m_smalldoubleWidget.IsActivated;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // Same steps as the small display-double branch, with a larger reset size and a
                // different preview position.
                case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                    this.overangeLabel.Visible = true;
                    this.overangeTextBox.Visible = true;
                    if (this.m_doubleWidget == null)
                    {
                        this.m_doubleWidget = new LargeDisplayDoubleWidget();
                    }
                    else
                    {
                        this.m_doubleWidget.Size = new Size(0xe0, 0x74);
                    }
                    this.m_doubleWidget.Location = new Point(0x220, 0x60);
                    this.Controls.Add(this.m_doubleWidget);
                    digital_Struct4 = this.m_doubleWidget.Digital_S;
                    this.minMaxgroupBox.Enabled = false;
                    this.labelscomboBox.SelectedIndex = 0;
                    this.tickMajorlabel.Text = this.m_TextString[0];
                    this.tickMajorcolorPicker.SelectedColor = this.m_doubleWidget.displayDoubleCtl.BackColor;
                    this.tickmajorforecolorPicker.SelectedColor = this.m_doubleWidget.displayDoubleCtl.Border.Color;
                    this.tickmajorforecolorlabel.Text = this.m_TextString[1];
                    this.tickMinorColorLabel.Enabled = false;
                    this.tickminorcolorPicker.Enabled = false;
                    this.valuecolorPicker.SelectedColor = this.m_doubleWidget.displayDoubleCtl.ForeColor;
                    this.scaleFonttextBox.Text = this.m_doubleWidget.displayDoubleCtl.Font.Name + ", " + this.m_doubleWidget.displayDoubleCtl.Font.Size.ToString() + "pt, " + this.m_doubleWidget.displayDoubleCtl.Font.Style;
                    this.scaleIDtextBox.Text = digital_Struct4.name;
                    this.autoprecisioncheckBox.Visible = true;
                    this.autoprecisioncheckBox.Checked = this.m_doubleWidget.AutoPrecision;
                    this.precisionlabel.Visible = !this.m_doubleWidget.AutoPrecision;
                    this.precisionnumericUpDown.Visible = !this.m_doubleWidget.AutoPrecision;
                    // num2 holds the large widget's precision so the small-branch variable is left
                    // untouched; the conversion to decimal is the same.
                    num2 = this.m_doubleWidget.displayDoubleCtl.TextFormatting.Precision;
                    num3 = new decimal(num2);
                    this.precisionnumericUpDown.Value = num3;
                    this.hAlarmSPtextBox.Text = digital_Struct4.HAlarmSP.ToString();
                    this.lAlarmSPtextBox.Text = digital_Struct4.LAlarmSP.ToString();
                    this.internalAlarmcheckBox.Checked = digital_Struct4.useInternalAlarm;
                    this.overangeTextBox.Text = digital_Struct4.overangeMsg;
                    this.activatecheckBox.Checked = this.m_doubleWidget.IsActivated;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // Bar widgets reuse the thermometer editors, plus a value-colour selector and a
                // colour-section picker that only the bar branches show.
                case (int)WidgetConfigDlg.Widget.SmallBar:
                    if (this.m_smallbarWidget == null)
                    {
                        this.m_smallbarWidget = new SmallBarWidget();
                    }
                    else
                    {
                        this.m_smallbarWidget.Size = new Size(0x58, 0xa6);
                    }
                    this.m_smallbarWidget.Location = new Point(0x270, 0x48);
                    this.Controls.Add(this.m_smallbarWidget);
                    // As with the thermometers, useOPCItem decides whether min/max show numeric
                    // limits or item names.
                    bar_S = this.m_smallbarWidget.Bar_S;
                    this.minmaxcheckBox.Checked = bar_S.useOPCItem;
                    if (!this.minmaxcheckBox.Checked)
                    {
                        this.mintextBox.Text = this.m_smallbarWidget.gaugeLinear.ScaleRange.Min.ToString();
                        this.maxtextBox.Text = this.m_smallbarWidget.gaugeLinear.ScaleRange.Max.ToString();
                    }
                    else
                    {
                        this.mintextBox.Text = bar_S.minName;
                        this.maxtextBox.Text = bar_S.maxName;
                    }
                    this.labelscomboBox.SelectedIndex = 0;
                    this.tickMajorcolorPicker.SelectedColor = this.m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMajor.Color;
                    // For bars, the major-tick fore-colour picker takes the gauge's overall fore
                    // colour, not a tick fore colour.
                    this.tickmajorforecolorPicker.SelectedColor = this.m_smallbarWidget.gaugeLinear.ForeColor;
                    this.tickminorcolorPicker.SelectedColor = this.m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMinor.Color;
                    // The value colour is read from the first pointer, so the gauge must have at
                    // least one pointer.
                    this.valuecolorPicker.SelectedColor = this.m_smallbarWidget.gaugeLinear.Pointers[0].Color;
                    this.scaleFonttextBox.Text = this.m_smallbarWidget.gaugeLinear.Font.Name + ", " + this.m_smallbarWidget.gaugeLinear.Font.Size.ToString() + "pt, " + this.m_smallbarWidget.gaugeLinear.Font.Style;
                    this.scaleIDtextBox.Text = bar_S.name;
                    this.activatecheckBox.Checked = this.m_smallbarWidget.IsActivated;
                    // The value-colour list starts on its first entry, and the colour-section
                    // picker becomes visible next to it.
                    this.valueColorcomboBox.Visible = true;
                    this.valueColorcomboBox.SelectedIndex = 0;
                    this.colorSectioncolorPicker.Visible = true;
                    // The bar's alarm limits come from its colour sections, not its struct: high
                    // is where the third section starts and low is where the first section stops,
                    // so at least three sections are required.
                    this.hAlarmSPtextBox.Text = this.m_smallbarWidget.gaugeLinear.ColorSections[2].Start.ToString();
                    this.lAlarmSPtextBox.Text = this.m_smallbarWidget.gaugeLinear.ColorSections[0].Stop.ToString();
                    this.internalAlarmcheckBox.Checked = bar_S.useInternalAlarm;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // Same steps as the small bar branch, with a larger reset size and a different
                // preview position.
                case (int)WidgetConfigDlg.Widget.LargeBar:
                    if (this.m_barWidget == null)
                    {
                        this.m_barWidget = new LargeBarWiget();
                    }
                    else
                    {
                        this.m_barWidget.Size = new Size(0x85, 0xfb);
                    }
                    this.m_barWidget.Location = new Point(0x250, 0x22);
                    this.Controls.Add(this.m_barWidget);
                    bar_Struct2 = this.m_barWidget.Bar_S;
                    this.minmaxcheckBox.Checked = bar_Struct2.useOPCItem;
                    if (!this.minmaxcheckBox.Checked)
                    {
                        this.mintextBox.Text = this.m_barWidget.gaugeLinear.ScaleRange.Min.ToString();
                        this.maxtextBox.Text = this.m_barWidget.gaugeLinear.ScaleRange.Max.ToString();
                    }
                    else
                    {
                        this.mintextBox.Text = bar_Struct2.minName;
                        this.maxtextBox.Text = bar_Struct2.maxName;
                    }
                    this.labelscomboBox.SelectedIndex = 0;
                    this.tickMajorcolorPicker.SelectedColor = this.m_barWidget.gaugeLinear.ScaleDisplay.TickMajor.Color;
                    this.tickmajorforecolorPicker.SelectedColor = this.m_barWidget.gaugeLinear.ForeColor;
                    this.tickminorcolorPicker.SelectedColor = this.m_barWidget.gaugeLinear.ScaleDisplay.TickMinor.Color;
                    this.valuecolorPicker.SelectedColor = this.m_barWidget.gaugeLinear.Pointers[0].Color;
                    this.scaleFonttextBox.Text = this.m_barWidget.gaugeLinear.Font.Name + ", " + this.m_barWidget.gaugeLinear.Font.Size.ToString() + "pt, " + this.m_barWidget.gaugeLinear.Font.Style;
                    this.scaleIDtextBox.Text = bar_Struct2.name;
                    this.activatecheckBox.Checked = this.m_barWidget.IsActivated;
                    this.valueColorcomboBox.Visible = true;
                    this.valueColorcomboBox.SelectedIndex = 0;
                    this.colorSectioncolorPicker.Visible = true;
                    this.hAlarmSPtextBox.Text = this.m_barWidget.gaugeLinear.ColorSections[2].Start.ToString();
                    this.lAlarmSPtextBox.Text = this.m_barWidget.gaugeLinear.ColorSections[0].Stop.ToString();
                    this.internalAlarmcheckBox.Checked = bar_Struct2.useInternalAlarm;
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;

                // The trend widget uses its own setup tab control in place of the shared editors,
                // and the dialog is enlarged to fit both the control and the preview.
                case (int)WidgetConfigDlg.Widget.Trend:
                    base.Size = new Size(850, 360);
                    if (this.m_trendTabCtl == null)
                    {
                        // The first trend load creates the tab control and a trend widget from the
                        // application path and selected language, then builds one default channel
                        // entry per plot channel.
                        this.m_trendTabCtl = new TrendSetupTabCtl();
                        this.m_trendTabCtl.m_trendWidget = new TrendWidget(this.m_apppath, this.m_LanguageSelected);
                        // Both language passes run before the struct is read, so the channel setup
                        // starts from localised controls.
                        this.TrendSetupLanguageChange();
                        this.m_trendTabCtl.m_trendWidget.WidgetLanguageChange();
                        trend_S = this.m_trendTabCtl.m_trendWidget.Trend_S;
                        // The loop adds one default Channel_Struct per plot channel. These
                        // defaults give empty id and name, the internal alarm off, set points of
                        // 255 and -255, a Y range of 0 to 100, the trace colour as the alarm
                        // colour, and a new alarm pen.
                        for (num = 0; num < this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Count; num++)
                        {
                            channel_2 = new TrendWidget.Channel_Struct
                            {
                                id = "",
                                name = "",
                                useInternalAlarm = false,
                                HAlarmSP = 255f,
                                LAlarmSP = -255f,
                                AlarmColor = this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[num].Color,
                                YMin = 0.0,
                                YMax = 100.0,
                                PenAlarm = new PlotPen()
                            };
                            trend_S.Channel_S.Add(channel_2);
                        }
                        // Writes the extended struct back through Trend_S so the widget holds the
                        // added channel entries.
                        this.m_trendTabCtl.m_trendWidget.Trend_S = trend_S;
                    }
                    else
                    {
                        // A reused trend tab control and its widget are reset to fixed sizes; new
                        // ones keep their constructor sizes.
                        this.m_trendTabCtl.Size = new Size(0x148, 280);
                        this.m_trendTabCtl.m_trendWidget.Size = new Size(300, 200);
                    }
                    // The shared setup tabs are hidden and disabled so only the trend tab control
                    // takes input.
                    this.setuptabControl.Visible = false;
                    this.setuptabControl.Enabled = false;
                    this.m_trendTabCtl.Location = new Point(0xc0, 8);
                    this.Controls.Add(this.m_trendTabCtl);
                    // The trend widget is added to the dialog's own Controls, not inside the tab
                    // control, so it sits beside the tab control as a preview.
                    this.m_trendTabCtl.m_trendWidget.Location = new Point(520, 0x38);
                    this.Controls.Add(this.m_trendTabCtl.m_trendWidget);
                    trend_Struct2 = this.m_trendTabCtl.m_trendWidget.Trend_S;
                    this.m_trendTabCtl.labelscomboBox.SelectedIndex = 0;
                    // Both channel lists are filled from plot channel names indexed by the
                    // struct's channel count, so the plot must have at least that many channels.
                    for (num = 0; num < trend_Struct2.Channel_S.Count; num++)
                    {
                        this.m_trendTabCtl.ChanneklistBox.Items.Add(this.m_trendTabCtl.m_trendWidget.trendplot.Channels[num].Name);
                        this.m_trendTabCtl.ChannelscomboBox.Items.Add(this.m_trendTabCtl.m_trendWidget.trendplot.Channels[num].Name);
                    }
                    // The Y axis either follows one fixed channel or rotates between channels on a
                    // timer; the matching radio button is checked.
                    if (!trend_Struct2.RotateYAxes)
                    {
                        this.m_trendTabCtl.useChannelRadioButton.Checked = true;
                        if (this.m_trendTabCtl.ChannelscomboBox.Items.Count > 0)
                        {
                            // A YAxesChannel of -1 selects the first channel; any other value is
                            // used as the index and must be below the list count.
                            if (trend_Struct2.YAxesChannel == -1)
                            {
                                this.m_trendTabCtl.ChannelscomboBox.SelectedIndex = 0;
                            }
                            else
                            {
                                this.m_trendTabCtl.ChannelscomboBox.SelectedIndex = trend_Struct2.YAxesChannel;
                            }
                        }
                    }
                    else
                    {
                        // The timer interval is in milliseconds and is shown in seconds; for
                        // example, 2500 becomes 2.5 and then "2.50", with format "F" using the
                        // culture's default decimal digits.
                        num6 = ((float)trend_Struct2.RotateTimer.Interval) / 1000f;
                        this.m_trendTabCtl.rotateSectextBox.Text = num6.ToString("F");
                        this.m_trendTabCtl.rotateYRadioButton.Checked = true;
                    }
                    this.activatecheckBox.Checked = this.m_trendTabCtl.m_trendWidget.IsActivated;
                    this.m_trendTabCtl.displayNametextBox.Text = trend_Struct2.DisplayName;
                    // DisplayStyle is used directly as the combo index, so it must be a valid
                    // entry position.
                    this.m_trendTabCtl.displayStylecomboBox.SelectedIndex = trend_Struct2.DisplayStyle;
                    // The update rate is shown in seconds with two decimals; for example, an
                    // interval of 1000 gives "1.00".
                    this.m_trendTabCtl.updateRatetextBox.Text = (((float)trend_Struct2.UpdateRate.Interval) / 1000f).ToString("F2");
                    if (this.ShowDeleteBtn)
                    {
                        this.deleteBtn.Visible = true;
                        break;
                    }
                    this.deleteBtn.Visible = false;
                    break;
            }
            // With the OPC ("NORDY") client, the alarm limits cannot be edited and the internal
            // alarm check box is offered instead: the recorder's own alarm, read from the item's
            // status and its Channel.CombC set points. Any other client (MODBUS) gets editable
            // limits and a hidden check box.
            if (this.m_clientused == "NORDY")
            {
                this.hAlarmSPlabel.Enabled = false;
                this.hAlarmSPtextBox.Enabled = false;
                this.lAlarmSPlabel.Enabled = false;
                this.lAlarmSPtextBox.Enabled = false;
                this.internalAlarmcheckBox.Visible = true;
                // Only the trend case creates m_trendTabCtl here, so the null check lets non-trend
                // loads skip the trend's own alarm editors.
                if (this.m_trendTabCtl != null)
                {
                    this.m_trendTabCtl.halarmsplabel.Enabled = false;
                    this.m_trendTabCtl.hAlarmSPtextBox.Enabled = false;
                    this.m_trendTabCtl.lalarmsplabel.Enabled = false;
                    this.m_trendTabCtl.lalarmsptextBox.Enabled = false;
                    this.m_trendTabCtl.internalAlarmcheckBox.Visible = true;
                }
            }
            else
            {
                // In this branch both set-point editors are enabled and the internal alarm check
                // box is hidden, reversing the branch above.
                this.hAlarmSPlabel.Enabled = true;
                this.hAlarmSPtextBox.Enabled = true;
                this.lAlarmSPlabel.Enabled = true;
                this.lAlarmSPtextBox.Enabled = true;
                this.internalAlarmcheckBox.Visible = false;
                // The trend tab control, when present, is switched in the same way as the shared
                // editors so both sets stay consistent.
                if (this.m_trendTabCtl != null)
                {
                    this.m_trendTabCtl.halarmsplabel.Enabled = true;
                    this.m_trendTabCtl.hAlarmSPtextBox.Enabled = true;
                    this.m_trendTabCtl.lalarmsplabel.Enabled = true;
                    this.m_trendTabCtl.lalarmsptextBox.Enabled = true;
                    this.m_trendTabCtl.internalAlarmcheckBox.Visible = false;
                }
            }
        }
    }
}
