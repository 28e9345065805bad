/*
 * Pushes the dialog's color pickers and min/max text boxes onto whichever preview widget is being
 * configured. Each handler switches on the integer WidgetType against the Widget enum values and
 * writes only to the matching m_ widget field. The other widget fields are left alone by that
 * event. One picker can set different properties on different widget kinds: the major-tick picker
 * colors scale ticks on thermometers and bars, but outlines or backgrounds on digital and double
 * displays. Every handler ends in an empty catch, so an exception from bad text or a missing
 * element is discarded, and any writes made before it stay in place. The min and max handlers each
 * reread both text boxes, so editing either one reapplies the whole range.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;

using Iocomp.Classes;

using SourceLibrary.Windows.Forms;

namespace Navigator6000
{
    public partial class WidgetConfigDlg : Form 
    {
        /// <summary>
        /// Recolors one caption label on the current widget. The label is chosen by parsing the
        /// selected combo item's text, not by the item's position in the list.
        /// </summary>
        private void labelcolorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Item 0 is treated as choosing no label, so nothing is recolored.
                if (labelscomboBox.SelectedIndex==0)
                {
                    return;
                }
                // The cast assumes the items are strings. A null selection or a non-string item
                // throws, and the catch discards the exception.
                string str = (string)labelscomboBox.SelectedItem;
                // Drops the first five characters and parses the rest as an unsigned 16-bit
                // number, then makes it zero-based. Text whose sixth character onward is "3" gives
                // index 2. Text that is not a number, is negative or is above 65535 makes Parse
                // throw, which ends the handler.
                str = str.Substring(5);
                int index = Convert.ToInt32(ushort.Parse(str)) - 1;
                // Each of the eight cases makes the same write on its own widget's Labels
                // collection. A WidgetType that matches no case does nothing.
                switch (WidgetType)
                {
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        m_smallthermoWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        m_thermoWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDigital:
                        m_smalldigitalWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDigital:
                        m_digitalWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                        m_smalldoubleWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                        m_doubleWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        m_smallbarWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        m_barWidget.Labels[index].label.ForeColor = labelcolorPicker.SelectedColor;
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the scale range from both text boxes whenever the minimum text changes. Only
        /// thermometers and bars have cases, so the range is not applied to digital and double
        /// displays here.
        /// </summary>
        private void mintextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While this checkbox is checked, the text boxes are not applied to the range at
                // all.
                if (minmaxcheckBox.Checked)
                {
                    return;
                }
                string str = mintextBox.Text.Trim();
                // Both boxes are parsed on every change. A box that is empty or mid-edit, such as
                // holding only "-", makes int.Parse throw, and the catch skips the update until
                // both boxes hold whole numbers. Convert.ToInt32 on an int returns it unchanged.
                int min = Convert.ToInt32(int.Parse(str));
                string str1 = maxtextBox.Text.Trim();
                int max = Convert.ToInt32(int.Parse(str1));


                switch (WidgetType)
                {
                    // The range is stored as Min plus Span rather than as Min and Max. For
                    // example, a min of 10 and a max of 50 give Min 10 and Span 40.
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        ((ScaleRange)m_smallthermoWidget.chanthermometer.ScaleRange).Min = min;
                        ((ScaleRange)m_smallthermoWidget.chanthermometer.ScaleRange).Span = max - min;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        ((ScaleRange)m_thermoWidget.chanthermometer.ScaleRange).Min = min;
                        ((ScaleRange)m_thermoWidget.chanthermometer.ScaleRange).Span = max - min;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        ((ScaleRange)m_smallbarWidget.gaugeLinear.ScaleRange).Min = min;
                        ((ScaleRange)m_smallbarWidget.gaugeLinear.ScaleRange).Span = max - min;
                        // For bars, the first pointer is also moved to the new minimum, so it
                        // starts at the low end of the rescaled range.
                        m_smallbarWidget.gaugeLinear.Pointers[0].Value = (ValueDouble)min;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        ((ScaleRange)m_barWidget.gaugeLinear.ScaleRange).Min = min;
                        ((ScaleRange)m_barWidget.gaugeLinear.ScaleRange).Span = max - min;
                        m_barWidget.gaugeLinear.Pointers[0].Value = (ValueDouble)min;
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Handles edits to the maximum text in the same way the minimum handler does, and it also
        /// reapplies the minimum so the two values are written together.
        /// </summary>
        private void maxtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (minmaxcheckBox.Checked)
                {
                    return;
                }
                string str = maxtextBox.Text.Trim();
                int max = Convert.ToInt32(int.Parse(str));
                string str1 = mintextBox.Text.Trim();
                int min = Convert.ToInt32(int.Parse(str1));
                switch (WidgetType)
                {
                    // Min is written first because Span is then computed from the Min just stored.
                    // With min 0 and max 100, that gives Span 100.
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        ((ScaleRange)m_smallthermoWidget.chanthermometer.ScaleRange).Min = min;
                        ((ScaleRange)m_smallthermoWidget.chanthermometer.ScaleRange).Span = max - ((ScaleRange)m_smallthermoWidget.chanthermometer.ScaleRange).Min;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        ((ScaleRange)m_thermoWidget.chanthermometer.ScaleRange).Min = min;
                        ((ScaleRange)m_thermoWidget.chanthermometer.ScaleRange).Span = max - ((ScaleRange)m_thermoWidget.chanthermometer.ScaleRange).Min;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        ((ScaleRange)m_smallbarWidget.gaugeLinear.ScaleRange).Min = min;
                        ((ScaleRange)m_smallbarWidget.gaugeLinear.ScaleRange).Span = max - ((ScaleRange)m_smallbarWidget.gaugeLinear.ScaleRange).Min;
                        // For bars, the stop of the third color section follows the new maximum.
                        // ColorSections needs at least three entries; otherwise the index throws
                        // after the range is already set, and the catch ends the handler.
                        m_smallbarWidget.gaugeLinear.ColorSections[2].Stop = max;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        ((ScaleRange)m_barWidget.gaugeLinear.ScaleRange).Min = min;
                        ((ScaleRange)m_barWidget.gaugeLinear.ScaleRange).Span = max - ((ScaleRange)m_barWidget.gaugeLinear.ScaleRange).Min;
                        m_barWidget.gaugeLinear.ColorSections[2].Stop = max;
                        break;
                }
            }
                catch { }
        }

        /// <summary>
        /// Applies the major-tick picker. On thermometers and bars it sets the major tick color, on
        /// digital displays the seven-segment outline, and on double displays the control
        /// background. On digital and double displays, the overrange label background gets the same
        /// color so it matches its display.
        /// </summary>
        private void tickMajorcolorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                switch (WidgetType)
                {
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        ((ScaleTickBase)((ScaleDisplay)m_smallthermoWidget.chanthermometer.ScaleDisplay).TickMajor).Color = tickMajorcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        ((ScaleTickBase)((ScaleDisplay)m_thermoWidget.chanthermometer.ScaleDisplay).TickMajor).Color = tickMajorcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDigital:
                        ((SevenSegmentBase)m_smalldigitalWidget.digitalAnalogWgt).Outline.Color = tickMajorcolorPicker.SelectedColor;
                        m_smalldigitalWidget.overrangeLabel.BackColor = tickMajorcolorPicker.SelectedColor; 
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDigital:
                        ((SevenSegmentBase)m_digitalWidget.digitalAnalogWgt).Outline.Color = tickMajorcolorPicker.SelectedColor;
                        m_digitalWidget.overrangeLabel.BackColor = tickMajorcolorPicker.SelectedColor; 
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                        ((ControlBase)m_smalldoubleWidget.displayDoubleCtl).BackColor= tickMajorcolorPicker.SelectedColor;
                        m_smalldoubleWidget.overrangeLabel.BackColor = tickMajorcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                        ((ControlBase)m_doubleWidget.displayDoubleCtl).BackColor = tickMajorcolorPicker.SelectedColor;
                        m_doubleWidget.overrangeLabel.BackColor = tickMajorcolorPicker.SelectedColor;  
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        ((ScaleTickBase)((ScaleDisplay)m_smallbarWidget.gaugeLinear.ScaleDisplay).TickMajor).Color = tickMajorcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        ((ScaleTickBase)((ScaleDisplay)m_barWidget.gaugeLinear.ScaleDisplay).TickMajor).Color = tickMajorcolorPicker.SelectedColor;  
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Applies the second tick picker. It sets the tick label text color on thermometers, the
        /// border color on digital and double displays, and the foreground of the whole gauge
        /// control on bars.
        /// </summary>
        private void tickmajorforecolorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                switch (WidgetType)
                {
                    // TickMajor is cast to the label type to reach its text ForeColor. If the
                    // object is not of that type, the cast throws and the catch discards the
                    // exception.
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        ((ScaleTickLabel)((ScaleDisplay)m_smallthermoWidget.chanthermometer.ScaleDisplay).TickMajor).ForeColor = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        ((ScaleTickLabel)((ScaleDisplay)m_thermoWidget.chanthermometer.ScaleDisplay).TickMajor).ForeColor = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDigital:
                        ((ControlBase)m_smalldigitalWidget.digitalAnalogWgt).Border.Color = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDigital:
                        ((ControlBase)m_digitalWidget.digitalAnalogWgt).Border.Color = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                        ((ControlBase)m_smalldoubleWidget.displayDoubleCtl).Border.Color = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                        ((ControlBase)m_doubleWidget.displayDoubleCtl).Border.Color = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        ((ControlBase)m_smallbarWidget.gaugeLinear).ForeColor = tickmajorforecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        ((ControlBase)m_barWidget.gaugeLinear).ForeColor = tickmajorforecolorPicker.SelectedColor;
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Only the thermometer and bar kinds have cases, so for digital and double displays this
        /// picker changes nothing.
        /// </summary>
        private void tickminorcolorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                switch (WidgetType)
                {
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        ((ScaleTickBase)((ScaleDisplay)m_smallthermoWidget.chanthermometer.ScaleDisplay).TickMinor).Color = tickminorcolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        ((ScaleTickBase)((ScaleDisplay)m_thermoWidget.chanthermometer.ScaleDisplay).TickMinor).Color = tickminorcolorPicker.SelectedColor;
                        break; 
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        ((ScaleTickBase)((ScaleDisplay)m_smallbarWidget.gaugeLinear.ScaleDisplay).TickMinor).Color = tickminorcolorPicker.SelectedColor;  
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        ((ScaleTickBase)((ScaleDisplay)m_barWidget.gaugeLinear.ScaleDisplay).TickMinor).Color = tickminorcolorPicker.SelectedColor;
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Colors the displayed value. It sets the thermometer pointer, the lit segments of digital
        /// displays, the text of double displays and the first pointer of bars. On digital and
        /// double displays, the overrange label text takes the same color so it matches the value.
        /// </summary>
        private void valuecolorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                switch (WidgetType)
                {
                    case (int)WidgetConfigDlg.Widget.SmallThermometer:
                        m_smallthermoWidget.chanthermometer.Pointer.ForeColor = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeThermometer:
                        m_thermoWidget.chanthermometer.Pointer.ForeColor = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDigital:
                        ((SevenSegmentBase)m_smalldigitalWidget.digitalAnalogWgt).Segment.ColorOn = valuecolorPicker.SelectedColor;
                        m_smalldigitalWidget.overrangeLabel.ForeColor = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDigital:
                        ((SevenSegmentBase)m_digitalWidget.digitalAnalogWgt).Segment.ColorOn = valuecolorPicker.SelectedColor;
                        m_digitalWidget.overrangeLabel.ForeColor = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                        ((ControlBase)m_smalldoubleWidget.displayDoubleCtl).ForeColor = valuecolorPicker.SelectedColor;
                        m_smalldoubleWidget.overrangeLabel.ForeColor = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                        ((ControlBase)m_doubleWidget.displayDoubleCtl).ForeColor = valuecolorPicker.SelectedColor;
                        m_doubleWidget.overrangeLabel.ForeColor = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.SmallBar:
                        // Only the first pointer is recolored, and Pointers must hold at least one
                        // entry for this index to succeed.
                        m_smallbarWidget.gaugeLinear.Pointers[0].Color = valuecolorPicker.SelectedColor;
                        break;
                    case (int)WidgetConfigDlg.Widget.LargeBar:
                        m_barWidget.gaugeLinear.Pointers[0].Color = valuecolorPicker.SelectedColor;
                        break;

                }
            }
            catch { }
        }


    }
}
