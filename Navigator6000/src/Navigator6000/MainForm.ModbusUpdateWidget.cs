/*
 * Refreshes every activated display widget on the form from Modbus device values, working through
 * eight widget lists in turn: small and large thermometers, small and large digital displays,
 * small and large double displays, and small and large bars. Each widget, and each of its labels,
 * names a data source as text of the form "host [tag]\item"; the code takes the host part, finds
 * the matching slot among 50 entries in m_ModbusDeviceMgrServer, and asks GetModbusItemValue for
 * the item's value as a string. That string is parsed to a double and then drives the pointer or
 * number shown, the alarm label and any over-range display, with OverRangeVal as the threshold.
 * Widgets flagged as deleted are removed from their list during the pass, and inactive ones are
 * left untouched. The loop counter i and the device slot index deviceNo are shared by all eight
 * passes and reset at the start of each loop.
 */
using System;
using System.Windows.Forms;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs one refresh pass over every widget list and changes only UI state: the widget
        /// lists, control values, scale ranges, label texts and sizes. Parse failures are caught
        /// locally, so a bad or empty value leaves that widget's display as it was rather than
        /// stopping the pass. A source name with a backslash but no '[' makes the IP Substring call
        /// throw outside those try blocks.
        /// </summary>
        private void ModbusUpdateWidget()
        {
            // i is reused as the list index by all eight passes, and deviceNo is reused by every
            // device search; each search loop sets deviceNo back to 0 before it starts.
            int  i = 0, deviceNo = 0;

            deviceNo = 0;

            // The upper bound is read again on every iteration, so the loop stays within range
            // while deleted widgets are removed from the list.
            for (; i < TheSmallThermometerWidgets.Count; i++)
            {
                // The list is cast element by element, so every entry in
                // TheSmallThermometerWidgets must be a SmallThermometerWgt for the cast to
                // succeed.
                SmallThermometerWgt curSmallWidget = (SmallThermometerWgt)TheSmallThermometerWidgets[i];
                if (curSmallWidget.IsDeleted)
                {
                    // Removing at i moves the next widget down into slot i. Decrementing i cancels
                    // the loop's increment, so that widget is still visited. For example, after
                    // removing index 2, the widget that was at 3 is read next as index 2.
                    TheSmallThermometerWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                // An inactive widget is skipped completely: its value, scale limits and labels all
                // stay as they were until it is activated.
                if (!curSmallWidget.IsActivated)
                {
                    continue;
                }
                SmallThermometerWgt.Thermometer_struct curSmallThermometer_S = curSmallWidget.Thermometer_S;
                // An empty main name skips only the pointer update; scale limits and labels below
                // are still refreshed for this widget.
                if (curSmallThermometer_S.name != "")
                {
                    string value = "";
                    // Splitting on a single backslash must give exactly two parts, the device part
                    // and the item name. Any other count leaves value as "", which then fails to
                    // parse and is swallowed by the catch below.
                    string[] namelist = curSmallThermometer_S.name.Split('\\');
                    if (namelist.Length == 2)
                    {
                        // The device address is taken as the text before '[', with one more
                        // character dropped. For "abc [1]", IndexOf('[') is 4, so Substring(0, 3)
                        // gives "abc".
                        String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                        String dataItem = namelist[1];

                        // Linear search of the 50 device slots for the first one whose IP equals
                        // the parsed host. If no slot matches, the loop ends with deviceNo equal
                        // to 50.
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }
                        // When the matched device is flagged as terminated, continue moves to the
                        // next widget, so this widget's min/max and labels are also skipped this
                        // pass. The deviceNo < 50 test keeps the flag lookup from indexing past
                        // the last slot.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        // GetModbusItemValue returns the item's current value as text, which is
                        // parsed next.
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        // Double.Parse follows the current culture's number format. Empty or
                        // non-numeric text throws here, and the empty catch leaves the pointer and
                        // alarm label unchanged.
                        double doubleValue = Double.Parse(value);
                        // Readings at or below OverRangeVal are treated as over range rather than
                        // shown as values.
                        if (doubleValue <= OverRangeVal)
                        {
                            // The pointer is placed 10 units under the scale minimum so it sits
                            // below the visible range; with a minimum of -50 it is set to -60. The
                            // alarm label is hidden because an over-range reading does not count
                            // as an alarm here.
                            curSmallWidget.chanthermometer.Value = curSmallWidget.chanthermometer.ScaleRange.Min - 10;
                            curSmallWidget.alarmLabel.Visible = false;
                        }
                        else
                        {
                            curSmallWidget.chanthermometer.Value = doubleValue;
                            // When useInternalAlarm is set, this code leaves alarmLabel alone and
                            // only the pointer value is updated.
                            if (!curSmallThermometer_S.useInternalAlarm)
                            {
                                // Both comparisons are strict, so a value equal to a setpoint is
                                // not an alarm. With HAlarmSP 80, a reading of 80 hides the label
                                // and 80.1 shows it.
                                if (doubleValue > curSmallThermometer_S.HAlarmSP || doubleValue < curSmallThermometer_S.LAlarmSP)
                                {
                                    curSmallWidget.alarmLabel.Visible = true;
                                }
                                else
                                {
                                    curSmallWidget.alarmLabel.Visible = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                }
                // With useOPCItem set, the scale's lower and upper limits come from two more
                // items, minName and maxName, which use the same "host [tag]\item" form.
                if (curSmallThermometer_S.useOPCItem)
                {
                    string minValue = "";
                    // The min item is resolved the same way as the main value, but without a
                    // terminate check, so it is read whatever the device's terminate flag is.
                    string[] minNamelist = curSmallThermometer_S.minName.Split('\\');
                    if (minNamelist.Length == 2)
                    {
                        String ip = minNamelist[0].Substring(0, minNamelist[0].IndexOf('[') - 1);
                        String dataItem = minNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;

                            }
                        }
                        // deviceNo here is whatever the search left, including 50 when no slot
                        // matched the host.
                        minValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double DoubleMinValue = Double.Parse(minValue);
                        // The minimum is written only when it differs, which avoids resetting the
                        // scale on every pass when the limit is steady.
                        if (curSmallWidget.chanthermometer.ScaleRange.Min != DoubleMinValue)
                        {
                            curSmallWidget.chanthermometer.ScaleRange.Min = DoubleMinValue;
                        }
                    }
                    catch
                    {
                    }

                    string maxValue = "";
                    // The max item is read after the min has been applied, so the span computed
                    // below uses the new minimum.
                    string[] maxNamelist = curSmallThermometer_S.maxName.Split('\\');
                    if (maxNamelist.Length == 2)
                    {
                        String ip = maxNamelist[0].Substring(0, maxNamelist[0].IndexOf('[') - 1);
                        String dataItem = maxNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        maxValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        // The scale's upper end is set through Span as max minus the current Min.
                        // With Min just set to 20 and a max reading of 120, Span becomes 100. The
                        // comparison is against ScaleRange.Max, so no write happens once the two
                        // agree.
                        double doubleMaxValue = Double.Parse(maxValue);
                        if (curSmallWidget.chanthermometer.ScaleRange.Max != doubleMaxValue)
                        {
                            curSmallWidget.chanthermometer.ScaleRange.Span = doubleMaxValue - curSmallWidget.chanthermometer.ScaleRange.Min;
                        }
                    }
                    catch
                    {
                    }
                }
                // Each widget holds a fixed-size Labels array in which unused slots may be null;
                // every filled slot is refreshed from its own item.
                for (int j = 0; j < curSmallWidget.Labels.Length; j++)
                {
                    // A label takes part only if it exists and its m_Id is not empty; its source
                    // is m_Name, not the widget's main name.
                    if (curSmallWidget.Labels[j] != null && curSmallWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curSmallWidget.Labels[j].m_Name.Split('\\');
                        // A name that does not split into exactly two parts leaves value as "",
                        // which the catch below writes into the label as empty text.
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }

                            // Inside the label loop, continue moves to the next label only, so one
                            // terminated device does not stop the widget's other labels.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            // A parse failure jumps to the catch, which shows the raw value text
                            // instead of a number.
                            double doubleValue = Double.Parse(value);

                            // An over-range reading replaces the number with the label's own
                            // overangeMsg text.
                            if (doubleValue <= OverRangeVal)
                            {
                                if (curSmallWidget.Labels[j].label.Text != curSmallWidget.Labels[j].overangeMsg)
                                {
                                    // The label is resized with GetResonableSize for the message
                                    // and its font only when the text is about to change, so a
                                    // steady reading does not resize it each pass.
                                    curSmallWidget.Labels[j].Size = GetResonableSize(curSmallWidget.Labels[j].overangeMsg, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = curSmallWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curSmallWidget.Labels[j].m_Precision;
                                // Fixed-point formatting with m_Precision decimals; 3.14159 with
                                // precision 2 gives "3.14", and precision 0 gives "3".
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curSmallWidget.Labels[j].label.Text != newText)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(newText, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // Non-numeric item text is shown as it is, resized first if it differs
                            // from the current text. An empty value clears the label.
                            if (curSmallWidget.Labels[j].label.Text != value)
                            {
                                curSmallWidget.Labels[j].Size = GetResonableSize(value, curSmallWidget.Labels[j].label.Font);
                            }
                            curSmallWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }

            //process large thermometer
            for (i = 0; i < TheThermometerWidgets.Count; i++)
            {
                // Large thermometers follow the same steps as the small ones: remove if deleted,
                // skip if inactive, then main value, optional scale limits and labels.
                LargeThermometerWidget curWidget = (LargeThermometerWidget)TheThermometerWidgets[i];
                if (curWidget.IsDeleted)
                {
                    TheThermometerWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curWidget.IsActivated)
                {
                    continue;
                }
                // The structure read from Thermometer_S supplies the item names, alarm setpoints
                // and the useInternalAlarm and useOPCItem flags for this widget.
                LargeThermometerWidget.Thermometer_struct curThermometer_S = curWidget.Thermometer_S;
                if (curThermometer_S.name != "")
                {
                    string value = "";
                    string[] namelist = curThermometer_S.name.Split('\\');
                    if (namelist.Length == 2)
                    {
                        String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                        String dataItem = namelist[1];

                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }
                        // A terminated device skips the rest of this large thermometer for the
                        // pass, including its labels.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        if (doubleValue <= OverRangeVal)
                        {
                            // Over range puts the pointer 10 below ScaleRange.Min; with Min 0 the
                            // pointer goes to -10 and the alarm label is hidden.
                            curWidget.chanthermometer.Value = curWidget.chanthermometer.ScaleRange.Min - 10;
                            curWidget.alarmLabel.Visible = false;
                        }
                        else
                        {
                            curWidget.chanthermometer.Value = doubleValue;
                            if (!curThermometer_S.useInternalAlarm)
                            {
                                // Values strictly above HAlarmSP or strictly below LAlarmSP show
                                // the alarm label; anything between the two, inclusive, hides it.
                                if (doubleValue > curThermometer_S.HAlarmSP || doubleValue < curThermometer_S.LAlarmSP)
                                {
                                    curWidget.alarmLabel.Visible = true;
                                }
                                else
                                {
                                    curWidget.alarmLabel.Visible = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                }
                // The min and max items are read only when useOPCItem is set; otherwise the scale
                // range stays as configured on the control.
                if (curThermometer_S.useOPCItem)
                {
                    string minValue = "";
                    string[] minNamelist = curThermometer_S.minName.Split('\\');
                    if (minNamelist.Length == 2)
                    {
                        String ip = minNamelist[0].Substring(0, minNamelist[0].IndexOf('[') - 1);
                        String dataItem = minNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;

                            }
                        }
                        // No terminate check comes before this read, unlike the main value and
                        // label reads.
                        minValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double DoubleMinValue = Double.Parse(minValue);
                        if (curWidget.chanthermometer.ScaleRange.Min != DoubleMinValue)
                        {
                            curWidget.chanthermometer.ScaleRange.Min = DoubleMinValue;
                        }
                    }
                    catch
                    {
                    }

                    string maxValue = "";
                    string[] maxNamelist = curThermometer_S.maxName.Split('\\');
                    if (maxNamelist.Length == 2)
                    {
                        String ip = maxNamelist[0].Substring(0, maxNamelist[0].IndexOf('[') - 1);
                        String dataItem = maxNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        maxValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleMaxValue = Double.Parse(maxValue);
                        // Span is derived from the new max and the minimum already applied above;
                        // with Min 0 and max 200, Span becomes 200. If the max text fails to
                        // parse, the span stays unchanged.
                        if (curWidget.chanthermometer.ScaleRange.Max != doubleMaxValue)
                        {
                            curWidget.chanthermometer.ScaleRange.Span = doubleMaxValue - curWidget.chanthermometer.ScaleRange.Min;
                        }
                    }
                    catch
                    {
                    }
                }
                // Label refresh for the large thermometer, matching the small-thermometer label
                // logic.
                for (int j = 0; j < curWidget.Labels.Length; j++)
                {
                    if (curWidget.Labels[j] != null && curWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }

                            // This continue belongs to the label loop, so only this label is
                            // skipped when its device is terminated.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            // At or below OverRangeVal the label shows overangeMsg instead of a
                            // number.
                            if (doubleValue <= OverRangeVal)
                            {
                                if (curWidget.Labels[j].label.Text != curWidget.Labels[j].overangeMsg)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(curWidget.Labels[j].overangeMsg, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = curWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curWidget.Labels[j].m_Precision;
                                // For example, 21.456 with m_Precision 1 formats as "21.5".
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curWidget.Labels[j].label.Text != newText)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(newText, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // Text that cannot be parsed, including "" from an unsplittable name,
                            // is written into the label as it is.
                            if (curWidget.Labels[j].label.Text != value)
                            {
                                curWidget.Labels[j].Size = GetResonableSize(value, curWidget.Labels[j].label.Font);
                            }
                            curWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }

            //modbus process small digital
            for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
            {
                // Small digital widgets show the value as a number, switching between a numeric
                // control and an over-range label stacked at the same spot.
                SmallDigitalWidget curSmallWidget = (SmallDigitalWidget)TheSmallDigitalWidgets[i];
                if (curSmallWidget.IsDeleted)
                {
                    TheSmallDigitalWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curSmallWidget.IsActivated)
                {
                    continue;
                }
                // The Digital_S structure holds the main item name, overangeMsg, alarm setpoints
                // and the useInternalAlarm flag.
                SmallDigitalWidget.Digital_Struct curSmallDigital_S = curSmallWidget.Digital_S;
                if (curSmallDigital_S.name != "")
                {
                    string value = "";
                    string[] nameslist = curSmallDigital_S.name.Split('\\');
                    if (nameslist.Length == 2)
                    {
                        String ip = nameslist[0].Substring(0, nameslist[0].IndexOf('[') - 1);
                        String dataItem = nameslist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        // A terminated device skips this widget's number and labels for the whole
                        // pass.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        // The magnitude is taken so that negative readings get the same number of
                        // decimals as positive ones of the same size.
                        double absDoubleValue = doubleValue;
                        if (doubleValue < 0)
                        {
                            absDoubleValue = -doubleValue;
                        }

                        // With AutoPrecision on, fewer decimals are used as the magnitude grows,
                        // keeping the number of digits shown roughly constant.
                        if (curSmallWidget.AutoPrecision)
                        {
                            // Decimal places by magnitude: below 10 gives 4, below 100 gives 3,
                            // below 1000 gives 2, below 10000 gives 1, and anything larger gives
                            // 0. For -56.3 the magnitude is 56.3, so precision becomes 3.
                            if (absDoubleValue < 10)
                            {
                                curSmallWidget.digitalAnalogWgt.Precision = 4;
                            }
                            else if (absDoubleValue < 100)
                            {
                                curSmallWidget.digitalAnalogWgt.Precision = 3;
                            }
                            else if (absDoubleValue < 1000)
                            {
                                curSmallWidget.digitalAnalogWgt.Precision = 2;
                            }
                            else if (absDoubleValue < 10000)
                            {
                                curSmallWidget.digitalAnalogWgt.Precision = 1;
                            }
                            else
                            {
                                curSmallWidget.digitalAnalogWgt.Precision = 0;
                            }
                        }

                        // Precision has already been set at this point, even when the reading
                        // turns out to be over range.
                        if (doubleValue <= OverRangeVal)
                        {
                            // Bringing the over-range label to the front hides the numeric control
                            // behind it; the numeric control's value is not updated in this case.
                            curSmallWidget.overrangeLabel.BringToFront();
                            curSmallWidget.overrangeLabel.Text = curSmallDigital_S.overangeMsg;
                            curSmallWidget.alarmLabel.Visible = false;
                        }
                        else
                        {

                            // For a normal reading the numeric control is brought back in front of
                            // the over-range label before it gets the new value.
                            curSmallWidget.digitalAnalogWgt.BringToFront();
                            curSmallWidget.digitalAnalogWgt.Value = doubleValue;
                            // The alarm check uses the unrounded reading. With useInternalAlarm
                            // set, alarmLabel is left to other code.
                            if (!curSmallDigital_S.useInternalAlarm)
                            {
                                if (doubleValue > curSmallDigital_S.HAlarmSP || doubleValue < curSmallDigital_S.LAlarmSP)
                                {
                                    curSmallWidget.alarmLabel.Visible = true;
                                }
                                else
                                {
                                    curSmallWidget.alarmLabel.Visible = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Label pass for small digital widgets, the same as for the thermometers.
                for (int j = 0; j < curSmallWidget.Labels.Length; j++)
                {
                    if (curSmallWidget.Labels[j] != null && curSmallWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist=curSmallWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }
                            // Skips only this label when its device is terminated; the other
                            // labels still update.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            // Over-range text comes from the label's own overangeMsg, not from the
                            // widget's Digital_S.
                            if (doubleValue <= OverRangeVal)
                            {
                                if (curSmallWidget.Labels[j].label.Text != curSmallWidget.Labels[j].overangeMsg)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(curSmallWidget.Labels[j].overangeMsg, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = curSmallWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curSmallWidget.Labels[j].m_Precision;
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curSmallWidget.Labels[j].label.Text != newText)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(newText, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // Unparsable text is shown as received, so a label can display a
                            // device's non-numeric reply directly.
                            if (curSmallWidget.Labels[j].label.Text != value)
                            {
                                curSmallWidget.Labels[j].Size = GetResonableSize(value, curSmallWidget.Labels[j].label.Font);
                            }
                            curSmallWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }

            for (i = 0; i < TheDigitalWidgets.Count; i++)
            {
                // Large digital widgets are handled exactly like the small digital ones, with the
                // same removal, activation and terminate rules.
                LargeDigitalWidget curWidget = (LargeDigitalWidget)TheDigitalWidgets[i];
                if (curWidget.IsDeleted)
                {
                    TheDigitalWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curWidget.IsActivated)
                {
                    continue;
                }
                // Only a non-empty main name triggers the value read; labels are processed
                // regardless.
                LargeDigitalWidget.Digital_Struct curDigital_S = curWidget.Digital_S;
                if (curDigital_S.name != "")
                {
                    string value = "";
                    string[] nameslist=curDigital_S.name.Split('\\');
                    if (nameslist.Length == 2)
                    {
                        String ip = nameslist[0].Substring(0, nameslist[0].IndexOf('[') - 1);
                        String dataItem = nameslist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        // The terminate check is reached only when a slot matched the host,
                        // because deviceNo is 50 otherwise.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        // The absolute value is used only to choose the precision; the signed
                        // reading is what is displayed and checked against the alarms.
                        double absDoubleValue = doubleValue;
                        if (doubleValue < 0)
                        {
                            absDoubleValue = -doubleValue;
                        }

                        // Example: 12345 has magnitude 12345, so precision 0; 0.5 gives precision
                        // 4.
                        if (curWidget.AutoPrecision)
                        {
                            if (absDoubleValue < 10)
                            {
                                curWidget.digitalAnalogWgt.Precision = 4;
                            }
                            else if (absDoubleValue < 100)
                            {
                                curWidget.digitalAnalogWgt.Precision = 3;
                            }
                            else if (absDoubleValue < 1000)
                            {
                                curWidget.digitalAnalogWgt.Precision = 2;
                            }
                            else if (absDoubleValue < 10000)
                            {
                                curWidget.digitalAnalogWgt.Precision = 1;
                            }
                            else
                            {
                                curWidget.digitalAnalogWgt.Precision = 0;
                            }
                        }

                        // An over-range reading swaps the display to the overrangeLabel showing
                        // Digital_S.overangeMsg and hides the alarm label.
                        if (doubleValue <= OverRangeVal)
                        {
                            curWidget.overrangeLabel.BringToFront();
                            curWidget.overrangeLabel.Text = curDigital_S.overangeMsg;
                            curWidget.alarmLabel.Visible = false;
                        }
                        else
                        {

                            // In the normal case the numeric control returns to the front, and its
                            // Value takes the unrounded reading; the control applies its own
                            // precision.
                            curWidget.digitalAnalogWgt.BringToFront();
                            curWidget.digitalAnalogWgt.Value = doubleValue;
                            if (!curDigital_S.useInternalAlarm)
                            {
                                if (doubleValue > curDigital_S.HAlarmSP || doubleValue < curDigital_S.LAlarmSP)
                                {
                                    curWidget.alarmLabel.Visible = true;
                                }
                                else
                                {
                                    curWidget.alarmLabel.Visible = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Label refresh for large digital widgets.
                for (int j = 0; j < curWidget.Labels.Length; j++)
                {
                    if (curWidget.Labels[j] != null && curWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }
                            // This continue moves on to the next label, not the next widget.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            if (doubleValue <= OverRangeVal)
                            {
                                if (curWidget.Labels[j].label.Text != curWidget.Labels[j].overangeMsg)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(curWidget.Labels[j].overangeMsg, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = curWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curWidget.Labels[j].m_Precision;
                                // Labels ignore AutoPrecision and always use their own
                                // m_Precision.
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curWidget.Labels[j].label.Text != newText)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(newText, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // If parsing fails the label shows the raw text, resized only when
                            // that text changes.
                            if (curWidget.Labels[j].label.Text != value)
                            {
                                curWidget.Labels[j].Size = GetResonableSize(value, curWidget.Labels[j].label.Font);
                            }
                            curWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }

            for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
            {
                // Small double displays are like the digital ones, but the value is rounded to the
                // displayed precision before it is range-checked and alarm-checked.
                SmallDisplayDoubleWidget curSmallWidget = (SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i];
                if (curSmallWidget.IsDeleted)
                {
                    TheSmallDoubleWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curSmallWidget.IsActivated)
                {
                    continue;
                }
                // The over-range message and alarm setpoints for this widget come from this
                // Digital_S structure.
                SmallDisplayDoubleWidget.Digital_Struct curSmallDigital_S = curSmallWidget.Digital_S;
                if (curSmallDigital_S.name != "")
                {
                    string value = "";
                    string[] nameslist = curSmallDigital_S.name.Split('\\');
                    if (nameslist.Length == 2)
                    {
                        String ip = nameslist[0].Substring(0, nameslist[0].IndexOf('[') - 1);
                        String dataItem = nameslist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        // A terminated device leaves the displayed value unchanged and skips this
                        // widget's labels too.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        double absDoubleValue = doubleValue;
                        if (doubleValue < 0)
                        {
                            absDoubleValue = -doubleValue;
                        }

                        // The precision is stored in displayDoubleCtl.TextFormatting and is read
                        // back just below to round the value.
                        if (curSmallWidget.AutoPrecision)
                        {
                            if (absDoubleValue < 10)
                            {
                                curSmallWidget.displayDoubleCtl.TextFormatting.Precision = 4;
                            }
                            else if (absDoubleValue < 100)
                            {
                                curSmallWidget.displayDoubleCtl.TextFormatting.Precision = 3;
                            }
                            else if (absDoubleValue < 1000)
                            {
                                curSmallWidget.displayDoubleCtl.TextFormatting.Precision = 2;
                            }
                            else if (absDoubleValue < 10000)
                            {
                                curSmallWidget.displayDoubleCtl.TextFormatting.Precision = 1;
                            }
                            else
                            {
                                curSmallWidget.displayDoubleCtl.TextFormatting.Precision = 0;
                            }
                        }
                        // The reading is formatted with the control's current precision, whether
                        // AutoPrecision set it just now or it was configured earlier.
                        string text = doubleValue.ToString("F" + curSmallWidget.displayDoubleCtl.TextFormatting.Precision.ToString());
                        // Parsing the formatted text back rounds the value, so later checks see
                        // what is displayed. With precision 2, 79.996 becomes "80.00" and then 80,
                        // so an HAlarmSP of 80 does not trigger.
                        doubleValue = Double.Parse(text);

                        // The over-range test also uses the rounded value; a reading just above
                        // OverRangeVal that rounds onto it counts as over range.
                        if (doubleValue <= OverRangeVal)
                        {
                            curSmallWidget.overrangeLabel.BringToFront();
                            curSmallWidget.overrangeLabel.Text = curSmallDigital_S.overangeMsg;
                            curSmallWidget.alarmLabel.Visible = false;
                        }
                        else
                        {

                            // The numeric control is brought in front of the over-range label and
                            // receives the rounded value.
                            curSmallWidget.displayDoubleCtl.BringToFront();
                            curSmallWidget.displayDoubleCtl.Value = doubleValue;
                            if (!curSmallDigital_S.useInternalAlarm)
                            {
                                if (doubleValue > curSmallDigital_S.HAlarmSP || doubleValue < curSmallDigital_S.LAlarmSP)
                                {
                                    curSmallWidget.alarmLabel.Visible = true;
                                }
                                else
                                {
                                    curSmallWidget.alarmLabel.Visible = false;
                                }
                            }
                        }
                    }

                    catch
                    {
                    }
                }

                // Labels are not rounded to the control's precision; each uses its own
                // m_Precision.
                for (int j = 0; j < curSmallWidget.Labels.Length; j++)
                {
                    if (curSmallWidget.Labels[j] != null && curSmallWidget.Labels[j] != null && curSmallWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curSmallWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }

                            // The label loop continues past a terminated device's label and keeps
                            // refreshing the rest.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            if (doubleValue <= OverRangeVal)
                            {
                                if (curSmallWidget.Labels[j].label.Text != curSmallWidget.Labels[j].overangeMsg)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(curSmallWidget.Labels[j].overangeMsg, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = curSmallWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curSmallWidget.Labels[j].m_Precision;
                                // Example: 1234.5678 with m_Precision 2 gives "1234.57".
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curSmallWidget.Labels[j].label.Text != newText)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(newText, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // On a parse failure the raw value text is written to the label, which
                            // is empty when the name did not split into two parts.
                            if (curSmallWidget.Labels[j].label.Text != value)
                            {
                                curSmallWidget.Labels[j].Size = GetResonableSize(value, curSmallWidget.Labels[j].label.Font);
                            }
                            curSmallWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }

            for (i = 0; i < TheDoubleWidgets.Count; i++)
            {
                // Large double displays follow the small double logic, including rounding before
                // the range and alarm checks.
                LargeDisplayDoubleWidget curWidget = (LargeDisplayDoubleWidget)TheDoubleWidgets[i];
                if (curWidget.IsDeleted)
                {
                    TheDoubleWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curWidget.IsActivated)
                {
                    continue;
                }
                // Item name, over-range message, setpoints and the internal-alarm flag for this
                // widget come from Digital_S.
                LargeDisplayDoubleWidget.Digital_Struct curDigital_S = curWidget.Digital_S;
                if (curDigital_S.name != "")
                {
                    string value = "";
                    string[] namelist = curDigital_S.name.Split('\\');
                    if (namelist.Length == 2)
                    {
                        String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                        String dataItem = namelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        // When the matched device is terminated, the rest of this widget is
                        // skipped until a later pass.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        double absDoubleValue = doubleValue;
                        if (doubleValue < 0)
                        {
                            absDoubleValue = -doubleValue;
                        }

                        // The magnitude thresholds are 10, 100, 1000 and 10000, giving 4 down to 0
                        // decimals; 999.9 gives 2 decimals and 1000 gives 1.
                        if (curWidget.AutoPrecision)
                        {
                            if (absDoubleValue < 10)
                            {
                                curWidget.displayDoubleCtl.TextFormatting.Precision = 4;
                            }
                            else if (absDoubleValue < 100)
                            {
                                curWidget.displayDoubleCtl.TextFormatting.Precision = 3;
                            }
                            else if (absDoubleValue < 1000)
                            {
                                curWidget.displayDoubleCtl.TextFormatting.Precision = 2;
                            }
                            else if (absDoubleValue < 10000)
                            {
                                curWidget.displayDoubleCtl.TextFormatting.Precision = 1;
                            }
                            else
                            {
                                curWidget.displayDoubleCtl.TextFormatting.Precision = 0;
                            }
                        }
                        // The round trip through text uses the current culture for both formatting
                        // and parsing, so the separators match.
                        string text = doubleValue.ToString("F" + curWidget.displayDoubleCtl.TextFormatting.Precision.ToString());
                        doubleValue = Double.Parse(text);

                        // The over-range comparison is made after rounding, so it matches the
                        // value as displayed.
                        if (doubleValue <= OverRangeVal)
                        {
                            curWidget.overrangeLabel.BringToFront();
                            curWidget.overrangeLabel.Text = curDigital_S.overangeMsg;
                            curWidget.alarmLabel.Visible = false;
                        }
                        else
                        {

                            // For a normal reading the numeric control is brought forward and
                            // shows the rounded value.
                            curWidget.displayDoubleCtl.BringToFront();
                            curWidget.displayDoubleCtl.Value = doubleValue;
                            if (!curDigital_S.useInternalAlarm)
                            {
                                if (doubleValue > curDigital_S.HAlarmSP || doubleValue < curDigital_S.LAlarmSP)
                                {
                                    curWidget.alarmLabel.Visible = true;
                                }
                                else
                                {
                                    curWidget.alarmLabel.Visible = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Label refresh for large double widgets.
                for (int j = 0; j < curWidget.Labels.Length; j++)
                {
                    if (curWidget.Labels[j] != null && curWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }

                            // Only the current label is skipped when its device is terminated.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            if (doubleValue <= OverRangeVal)
                            {
                                if (curWidget.Labels[j].label.Text != curWidget.Labels[j].overangeMsg)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(curWidget.Labels[j].overangeMsg, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = curWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curWidget.Labels[j].m_Precision;
                                // The format string is "F" followed by the label's precision, such
                                // as "F3" for three decimals.
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curWidget.Labels[j].label.Text != newText)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(newText, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // Unparsable text goes into the label as it is, with a resize only
                            // when it differs from the current text.
                            if (curWidget.Labels[j].label.Text != value)
                            {
                                curWidget.Labels[j].Size = GetResonableSize(value, curWidget.Labels[j].label.Font);
                            }
                            curWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }


            //modbus process small bar
            for (i = 0; i < TheSmallBarWidgets.Count; i++)
            {
                // Bar widgets drive a linear gauge's first pointer. They have no alarm label
                // handling in this code.
                SmallBarWidget curSmallWidget = (SmallBarWidget)TheSmallBarWidgets[i];
                if (curSmallWidget.IsDeleted)
                {
                    TheSmallBarWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curSmallWidget.IsActivated)
                {
                    continue;
                }
                // Bar_S supplies the main item name, the min and max item names and the useOPCItem
                // flag.
                SmallBarWidget.Bar_struct curSmallBar_S = curSmallWidget.Bar_S;
                if (curSmallBar_S.name != "")
                {
                    string value = "";
                    string[] nameslist = curSmallBar_S.name.Split('\\');
                    if (nameslist.Length == 2)
                    {
                        String ip = nameslist[0].Substring(0, nameslist[0].IndexOf('[') - 1);
                        String dataItem = nameslist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }
                        // A terminated device skips this bar's pointer, limits and labels for the
                        // pass.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        // A parse failure leaves the pointer where it was.
                        if (doubleValue <= OverRangeVal)
                        {
                            // An over-range reading parks the pointer 10 below the scale minimum;
                            // with Min 0 it goes to -10.
                            curSmallWidget.gaugeLinear.Pointers[0].Value = curSmallWidget.gaugeLinear.ScaleRange.Min - 10;
                        }
                        else
                        {
                            curSmallWidget.gaugeLinear.Pointers[0].Value = doubleValue;
                        }
                    }
                    catch
                    {
                    }

                }
                // When useOPCItem is set, the gauge's limits and outer color sections follow the
                // min and max items.
                if (curSmallBar_S.useOPCItem)
                {
                    string minValue = "";
                    string[] minNamelist = curSmallBar_S.minName.Split('\\');
                    if (minNamelist.Length == 2)
                    {
                        String ip = minNamelist[0].Substring(0, minNamelist[0].IndexOf('[') - 1);
                        String dataItem = minNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }
                        // This read does not check the device's terminate flag.
                        minValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double DoubleMinValue = Double.Parse(minValue);
                        // The first color section's start follows the min reading on every pass,
                        // before the scale minimum is compared. The section is accessed by index
                        // inside the try, so a failure there also skips the scale update.
                        curSmallWidget.gaugeLinear.ColorSections[0].Start = DoubleMinValue;
                        // ScaleRange.Min is written only when the reading differs from it.
                        if (curSmallWidget.gaugeLinear.ScaleRange.Min != DoubleMinValue)
                        {
                            curSmallWidget.gaugeLinear.ScaleRange.Min = DoubleMinValue;
                        }
                    }
                    catch
                    {
                    }

                    string maxValue = "";
                    string[] maxNamelist = curSmallBar_S.maxName.Split('\\');
                    if (maxNamelist.Length == 2)
                    {
                        String ip = maxNamelist[0].Substring(0, maxNamelist[0].IndexOf('[') - 1);
                        String dataItem = maxNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        maxValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleMaxValue = Double.Parse(maxValue);
                        // Index 2 is the color section whose Stop follows the max reading, so the
                        // gauge must have at least three sections for this line to succeed;
                        // otherwise the span update is skipped by the catch.
                        curSmallWidget.gaugeLinear.ColorSections[2].Stop = doubleMaxValue;
                        if (curSmallWidget.gaugeLinear.ScaleRange.Max != doubleMaxValue)
                        {
                            // The span is max minus the minimum applied above; with Min 10 and max
                            // 60 the span becomes 50.
                            curSmallWidget.gaugeLinear.ScaleRange.Span = doubleMaxValue - curSmallWidget.gaugeLinear.ScaleRange.Min;
                        }
                    }
                    catch
                    {
                    }
                }
                // Label refresh for small bars, using the same rules as the other widget kinds.
                for (int j = 0; j < curSmallWidget.Labels.Length; j++)
                {
                    if (curSmallWidget.Labels[j] != null && curSmallWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curSmallWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }

                            // Skips this label only when its device is terminated.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            if (doubleValue <= OverRangeVal)
                            {
                                if (curSmallWidget.Labels[j].label.Text != curSmallWidget.Labels[j].overangeMsg)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(curSmallWidget.Labels[j].overangeMsg, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = curSmallWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curSmallWidget.Labels[j].m_Precision;
                                // Example: 7 with m_Precision 2 is shown as "7.00".
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curSmallWidget.Labels[j].label.Text != newText)
                                {
                                    curSmallWidget.Labels[j].Size = GetResonableSize(newText, curSmallWidget.Labels[j].label.Font);
                                }
                                curSmallWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // Unparsable item text is written to the label unchanged.
                            if (curSmallWidget.Labels[j].label.Text != value)
                            {
                                curSmallWidget.Labels[j].Size = GetResonableSize(value, curSmallWidget.Labels[j].label.Font);
                            }
                            curSmallWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }

            //modbus process large bar
            for (i = 0; i < TheBarWidgets.Count; i++)
            {
                // Large bars are handled exactly like small bars.
                LargeBarWiget curWidget = (LargeBarWiget)TheBarWidgets[i];
                if (curWidget.IsDeleted)
                {
                    TheBarWidgets.RemoveAt(i);
                    --i;
                    continue;
                }
                if (!curWidget.IsActivated)
                {
                    continue;
                }
                // Bar_S holds this bar's item names and the useOPCItem flag.
                LargeBarWiget.Bar_struct curBar_S = curWidget.Bar_S;
                if (curBar_S.name != "")
                {
                    string value = "";
                    string[] nameslist = curBar_S.name.Split('\\');
                    if (nameslist.Length == 2)
                    {
                        String ip = nameslist[0].Substring(0, nameslist[0].IndexOf('[') - 1);
                        String dataItem = nameslist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }
                        // A terminated device leaves the pointer as it was and skips the limits
                        // and labels for this pass.
                        if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                        {
                            continue;
                        }
                        value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleValue = Double.Parse(value);
                        // Readings at or below OverRangeVal move the pointer below the scale
                        // instead of showing the value.
                        if (doubleValue <= OverRangeVal)
                        {
                            // The pointer is placed at ScaleRange.Min minus 10, under the visible
                            // range.
                            curWidget.gaugeLinear.Pointers[0].Value = curWidget.gaugeLinear.ScaleRange.Min - 10;
                        }
                        else
                        {
                            curWidget.gaugeLinear.Pointers[0].Value = doubleValue;
                        }
                    }
                    catch
                    {
                    }

                }
                // The min and max items update the scale and the first and third color sections
                // only when useOPCItem is set.
                if (curBar_S.useOPCItem)
                {
                    string minValue = "";
                    string[] minNamelist = curBar_S.minName.Split('\\');
                    if (minNamelist.Length == 2)
                    {
                        String ip = minNamelist[0].Substring(0, minNamelist[0].IndexOf('[') - 1);
                        String dataItem = minNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }
                        minValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double DoubleMinValue = Double.Parse(minValue);
                        // ColorSections[0].Start is set even when the scale minimum already equals
                        // the reading.
                        curWidget.gaugeLinear.ColorSections[0].Start = DoubleMinValue;
                        if (curWidget.gaugeLinear.ScaleRange.Min != DoubleMinValue)
                        {
                            curWidget.gaugeLinear.ScaleRange.Min = DoubleMinValue;
                        }
                    }
                    catch
                    {
                    }

                    string maxValue = "";
                    string[] maxNamelist = curBar_S.maxName.Split('\\');
                    if (maxNamelist.Length == 2)
                    {
                        String ip = maxNamelist[0].Substring(0, maxNamelist[0].IndexOf('[') - 1);
                        String dataItem = maxNamelist[1];
                        for (deviceNo = 0; deviceNo < 50; deviceNo++)
                        {
                            if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                            {
                                break;
                            }
                        }

                        maxValue = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                    }

                    try
                    {
                        double doubleMaxValue = Double.Parse(maxValue);
                        // ColorSections[2].Stop tracks the max reading on every successful parse.
                        curWidget.gaugeLinear.ColorSections[2].Stop = doubleMaxValue;
                        if (curWidget.gaugeLinear.ScaleRange.Max != doubleMaxValue)
                        {
                            // The span is the max reading minus the current minimum; with Min -20
                            // and max 80 it becomes 100.
                            curWidget.gaugeLinear.ScaleRange.Span = doubleMaxValue - curWidget.gaugeLinear.ScaleRange.Min;
                        }
                    }
                    catch
                    {
                    }
                }
                // Label refresh for large bars, the last pass of the method.
                for (int j = 0; j < curWidget.Labels.Length; j++)
                {
                    if (curWidget.Labels[j] != null && curWidget.Labels[j].m_Id != "")
                    {
                        string value = "";
                        string[] namelist = curWidget.Labels[j].m_Name.Split('\\');
                        if (namelist.Length == 2)
                        {
                            String ip = namelist[0].Substring(0, namelist[0].IndexOf('[') - 1);
                            String dataItem = namelist[1];

                            for (deviceNo = 0; deviceNo < 50; deviceNo++)
                            {
                                if (m_ModbusDeviceMgrServer[deviceNo].IP == ip)
                                {
                                    break;
                                }
                            }

                            // Only this label is skipped for a terminated device; the loop goes on
                            // to the next label.
                            if (deviceNo < 50 && m_ModbusDeviceMgrServer[deviceNo].myModbus.m_MdbusTerminate == true)
                            {
                                continue;
                            }
                            value = GetModbusItemValue(m_ModbusDeviceMgrServer, deviceNo, dataItem);
                        }

                        try
                        {
                            double doubleValue = Double.Parse(value);

                            if (doubleValue <= OverRangeVal)
                            {
                                if (curWidget.Labels[j].label.Text != curWidget.Labels[j].overangeMsg)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(curWidget.Labels[j].overangeMsg, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = curWidget.Labels[j].overangeMsg;
                            }
                            else
                            {
                                int precision = curWidget.Labels[j].m_Precision;
                                // Each label formats with its own decimal count from m_Precision.
                                String newText = doubleValue.ToString("F" + precision.ToString());
                                if (curWidget.Labels[j].label.Text != newText)
                                {
                                    curWidget.Labels[j].Size = GetResonableSize(newText, curWidget.Labels[j].label.Font);
                                }
                                curWidget.Labels[j].label.Text = newText;
                            }
                        }
                        catch
                        {
                            // On parse failure the raw value text is shown, resized first if it
                            // changed.
                            if (curWidget.Labels[j].label.Text != value)
                            {
                                curWidget.Labels[j].Size = GetResonableSize(value, curWidget.Labels[j].label.Font);
                            }
                            curWidget.Labels[j].label.Text = value;
                        }
                    }
                }
            }
        }
    }
}
