/*
 * Refreshes the form's on-screen widgets from live data on every tick of widgetUpdateTimer. When
 * m_ClientUsed is "NORDY", the handler walks eight widget lists in turn: small and large
 * thermometers, digital displays, double displays and bars. For each list it prunes deleted
 * widgets and skips inactive ones. For each active widget it reads a value, optional scale limits
 * and text labels from OpcServers, using dot-separated index ids whose rebuilt path must also
 * match a stored name. When m_ClientUsed is "MODBUS", ModbusUpdateWidget does the work instead.
 * Each widget runs in its own try, so one failure is traced and the rest still update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Tick handler that performs one full refresh pass. The three index variables declared
        /// below are shared by every widget and every lookup in the pass, and each id parse
        /// overwrites them. Any call that reuses in1 and in2, namely HasAlarm and
        /// GetHighLowAlarmSP, must therefore run before the next parse in the same widget replaces
        /// them.
        /// </summary>
        private void widgetUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Switching the timer off for the length of the pass keeps another tick from starting
            // a second pass while this one is still working through the lists. Switching it back
            // on at the end times the next tick from the end of this pass.
            widgetUpdateTimer.Enabled = false;
            // Update widgets with OPC data.
            // Since each widget can optionally has own OPC settings, code is written assuming that all widgets have own settings.
            try
            {
                // i is the loop index for all eight widget loops. Each loop resets it to 0, and
                // the removal code steps it back by one after pruning an entry.
                int i;
                // in1 receives the server index parsed from whichever id is being resolved,
                // whether a value id, a limit id or a label id. It is overwritten many times per
                // widget.
                int in1 = 0;
                // in2 receives the item index within the server chosen by in1. Together with in1
                // it is passed to HasAlarm and GetHighLowAlarmSP, so its value at those calls must
                // still come from the widget's value id.
                int in2 = 0;
                // in3 receives the child index, and only when an id has three or more parts. After
                // a two-part id it still holds an older index, but it is read only on the
                // three-part path, which always sets it first.
                int in3 = 0;


                // std. OPC widget's update

                if (m_ClientUsed == "NORDY")
                {
                    // SmallThermometerWgt
                    for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
                        {
                            // Per-widget guard. Anything thrown below that is not absorbed by one
                            // of the inner empty catches lands in the catch at the end of this
                            // iteration. That includes an unparsable index or a failed list
                            // lookup. The loop then carries on with the next index.
                            try
                            {
                            // The list holds untyped entries. An entry of another type throws
                            // here, and the catch around this widget skips it for that tick while
                            // later widgets are still refreshed.
                            SmallThermometerWgt wgt = (SmallThermometerWgt)TheSmallThermometerWidgets[i];
                            // Deleted widgets are pruned from the list here, during the pass,
                            // before any of their controls are read or written.
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                TheSmallThermometerWidgets.RemoveAt(i);
                                // RemoveAt shifts every later entry down by one slot, so i is
                                // stepped back and the loop's i++ lands on the entry that moved
                                // into slot i. Without the decrement, two adjacent deleted widgets
                                // at 3 and 4 would leave the second one skipped: it moves to 3
                                // while the loop moves on to 4.
                                i--;
                                continue;
                            }
                            // An inactive widget keeps whatever its controls showed last. It stays
                            // in the list and is checked again on the next tick.
                            if (!wgt.IsActivated)
                                continue;

                            // struc supplies every setting read below: the value id and its
                            // expected name, the alarm flags and setpoints, and the minimum and
                            // maximum ids and names. The code below only reads it; all writes go
                            // to the widget's controls.
                            SmallThermometerWgt.Thermometer_struct struc = wgt.Thermometer_S;

                            // Do Real Data
                            if (struc.id != "")		  // Define id?
                            {
                                string TheValue;
                                // TheValue stays empty unless a lookup below matches and finds a
                                // non-null value. An empty string makes double.Parse throw a
                                // FormatException, which the empty catch absorbs, so the bar and
                                // alarm label keep their state from the previous tick.
                                TheValue = "";

                                // The id is made of dot-separated indexes. Two parts address
                                // OpcServers[server].OpcItem[item], and three parts address a
                                // child in that item's ChildrenItems; parts after the third are
                                // ignored. For example, "2.5" is item 5 of server 2 and "2.5.1" is
                                // its child 1. A non-numeric part, or fewer than two parts, throws
                                // here outside the inner try and ends this widget's update.
                                string[] actionVariables1 = struc.id.Split('.');
                                // int.Parse throws on an empty part as well as on letters. For
                                // example, "3..1" splits into "3", "" and "1", and fails on the
                                // second part before any server is read.
                                in1 = int.Parse(actionVariables1[0]);
                                // After these two parses, in1 and in2 hold the indexes that
                                // HasAlarm receives further down for this widget.
                                in2 = int.Parse(actionVariables1[1]);


                                // IsCombAlarm is set only by the three-part branch, and only when
                                // the child matches and has a value. A two-part id leaves it false
                                // for the whole widget update.
                                bool IsCombAlarm = false;

                                // Exactly two parts read the item itself. Three or more parts take
                                // the child branch, which reads only the third part. A single part
                                // has already thrown at the in2 parse.
                                if (actionVariables1.Length == 2)
                                {
                                    // The key is rebuilt from the live objects: appID, a space,
                                    // Description in square brackets, a backslash, then the item's
                                    // Alliance. An appID of S1, a Description of Main and an
                                    // Alliance of Temp give "S1 [Main]\Temp". The value is taken
                                    // only when this key equals struc.name exactly, case included.
                                    // An index that now reaches a different item therefore yields
                                    // no value, and a null Value also leaves TheValue empty.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // The third part picks an entry in the selected item's
                                    // ChildrenItems. That list is untyped, so each read casts the
                                    // entry to OPC_ChildItem.ChildItm.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // The child key adds a second backslash and the child's
                                    // Alliance to the item key. For example, a child named Hi
                                    // under the item above must be stored as "S1 [Main]\Temp\Hi"
                                    // in struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is taken as text, in the same way
                                            // as an item's, so every later step treats items and
                                            // children alike.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombA is consulted only for a child that matched
                                            // and has a value. It receives all three indexes, and
                                            // its answer later decides whether the internal alarm
                                            // path may change the alarm label at all.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................

                                // Update Thermometer data
                                try
                                {
                                    // Converting back from text lets any value whose ToString is
                                    // numeric drive the bar. double.Parse follows the current
                                    // culture, as does the ToString that produced the text. An
                                    // empty string or a word such as a status text throws here and
                                    // is absorbed, leaving the display unchanged.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The test is inclusive. A reading equal to OverRangeVal, or
                                    // below it, is handled as over range and is not shown as a
                                    // value.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // Hide thermometer indicator by seting value below min
                                        wgt.chanthermometer.Value = wgt.chanthermometer.ScaleRange.Min - 10;
                                        // The alarm label is hidden as well, so an over-range
                                        // reading never shows an alarm, even if the previous
                                        // reading did. On a scale whose minimum is 0, the bar is
                                        // set to -10.
                                        wgt.alarmLabel.Visible = false;
                                    }
                                    else
                                    {
                                        // From here on the reading is in range. It is written to
                                        // the bar as parsed, with no clamping to the scale.
                                        wgt.chanthermometer.Value = TheValueDouble; // update the bar indicator position        
                                        // check for alarm condition
                                        if (struc.useInternalAlarm == false)
                                        {
                                            // Without the internal alarm, the widget's own
                                            // setpoints apply with strict comparisons. With
                                            // HAlarmSP 80 and LAlarmSP 20, readings of exactly 80
                                            // or 20 leave the label hidden, while 80.5 or 19.5
                                            // show it.
                                            if ((TheValueDouble > struc.HAlarmSP) || (TheValueDouble < struc.LAlarmSP))
                                                wgt.alarmLabel.Visible = true; // alarm is ON
                                            else
                                                wgt.alarmLabel.Visible = false; // alarm is OFF
                                        }
                                        else
                                        {
                                            // With the internal alarm, the label changes only when
                                            // IsCombAlarm is true. In every other case, including
                                            // every two-part id, it keeps the visibility it had
                                            // before this tick.
                                            if (IsCombAlarm)
                                            {
                                                // HasAlarm gets the server and item indexes of this
                                                // widget's value id together with the parsed
                                                // reading. in1 and in2 still hold those indexes
                                                // because the limit and label parses below have not
                                                // run yet. Moving those blocks above this call would
                                                // hand it different indexes.
                                                if (HasAlarm(OpcServers, in1, in2, TheValueDouble))
                                                    wgt.alarmLabel.Visible = true; // alarm is ON
                                                else
                                                    wgt.alarmLabel.Visible = false; // alarm is OFF
                                            }
                                        }
                                    }
                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")
                            // Update alarm limits.
                            if (struc.useOPCItem == true)
                            {
                                // When useOPCItem is set, the scale minimum and maximum follow two
                                // further items, minId and maxId. Each is resolved like the value
                                // id, and a malformed minId or maxId ends this widget's update in
                                // the same way.
                                string TheValue = "";

                                // Get minimum value.
                                string[] actionVariables1 = struc.minId.Split('.');
                                // minId is resolved with the same rules as the value id. It
                                // overwrites in1, in2 and in3, which is why every alarm check has
                                // to be finished before this block runs.
                                in1 = int.Parse(actionVariables1[0]);
                                in2 = int.Parse(actionVariables1[1]);


                                // Two parts read the item, more parts read a child, exactly as for
                                // the value id.
                                if (actionVariables1.Length == 2)
                                {
                                    // The fetched minimum is used only if its rebuilt key equals
                                    // minName. A mismatch or a null value leaves TheValue empty,
                                    // and the parse below then fails quietly, so the current
                                    // minimum is kept.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.minName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // A third part selects a child of the minimum's item. It is
                                    // parsed into in3 before the child is read.
                                    in3 = int.Parse(actionVariables1[2]);
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.minName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();

                                }
                                // .................

                                try
                                {
                                    // The minimum is parsed from text in the same way as the
                                    // reading. Text that is not a number leaves the scale
                                    // untouched.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // Min is written only when it changes, so a steady limit does
                                    // not touch the control on each tick. A minimum item reading 5
                                    // against a current Min of 0 moves Min to 5.
                                    if (wgt.chanthermometer.ScaleRange.Min != TheValueDouble)
                                        wgt.chanthermometer.ScaleRange.Min = TheValueDouble;
                                }
                                catch
                                { }
                                // Get maximum value.
                                TheValue = "";
                                // TheValue was cleared just above, so a failed maximum lookup
                                // cannot reuse the minimum's text. maxId then goes through the
                                // same parse, overwriting in1 and in2 again.
                                actionVariables1 = struc.maxId.Split('.');
                                in1 = int.Parse(actionVariables1[0]);
                                in2 = int.Parse(actionVariables1[1]);


                                // Same two-part or three-part choice as for the minimum.
                                if (actionVariables1.Length == 2)
                                {
                                    // The maximum must match maxName under the same key rule.
                                    // Otherwise TheValue stays empty and the maximum is left as it
                                    // is.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.maxName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // The child index for a three-part maxId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.maxName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                }
                                // The maximum is applied after the minimum on purpose, because it
                                // depends on Min as just updated.
                                try
                                {
                                    // The maximum becomes a span measured from the current Min.
                                    // With Min 5 and a maximum item of 105, Span is set to 100.
                                    // Because the minimum was written first, the span is measured
                                    // from the new minimum and not the old one.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The change test compares the fetched maximum with
                                    // ScaleRange.Max, and Span is written only when they differ.
                                    if (wgt.chanthermometer.ScaleRange.Max != TheValueDouble)
                                        wgt.chanthermometer.ScaleRange.Span = TheValueDouble - wgt.chanthermometer.ScaleRange.Min;
                                }
                                catch
                                { }


                            }
                            // Update txt labels
                            for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                            {
                                // Labels is an array. Null slots are skipped, and so are labels
                                // whose m_Id is empty, which keep their current text.
                                if (wgt.Labels[iLabel] != null)
                                {
                                    if (wgt.Labels[iLabel].m_Id != "")
                                    {
                                        string TheValue;
                                        // If the lookup below finds no matching key or a null
                                        // value, the empty TheValue reaches the catch at the end.
                                        // That catch writes the empty string to the label, so the
                                        // label is blanked rather than left stale.
                                        TheValue = "";

                                        // Label ids use the same two- or three-part index form as
                                        // the value id. A malformed one throws outside the inner
                                        // try and stops this widget's update.
                                        string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                        // Each label parse overwrites the shared indexes. This is
                                        // harmless here because nothing after the label loop reads
                                        // in1, in2 or in3 for this widget.
                                        in1 = int.Parse(actionVariables1[0]);
                                        in2 = int.Parse(actionVariables1[1]);

                                        // Two parts read an item, more parts read a child, as for
                                        // the value id.
                                        if (actionVariables1.Length == 2)
                                        {
                                            // The label matches against its own m_Name, using the
                                            // same key built from appID, Description and Alliance.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (OpcServers[in1].OpcItem[in2].Value != null)
                                                    TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                        }
                                        else
                                        {
                                            // Child index for a label bound to a child.
                                            in3 = int.Parse(actionVariables1[2]);
                                            // The child key for a label ends in the child's
                                            // Alliance, after a second backslash.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                    TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                        }

                                        // From this point, failures are handled per label: the
                                        // catch below shows the raw text instead of leaving the
                                        // label unchanged.
                                        try
                                        {
                                            // A numeric value is shown formatted. Anything that
                                            // does not parse goes to the catch.
                                            double TheValueDouble = double.Parse(TheValue);
                                            // Over range, the label shows its overangeMsg in place
                                            // of a number, using the same inclusive test as the
                                            // bar.
                                            if (TheValueDouble <= OverRangeVal)
                                            {
                                                // GetResonableSize is called, and Size written, only
                                                // when the text is about to change. Size is set
                                                // before Text, so the label is already resized when
                                                // the new text appears.
                                                if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                // The text is assigned even when it is unchanged;
                                                // only the size work is skipped.
                                                wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                            }
                                            else
                                            {
                                                // m_Precision chooses the number of decimals shown
                                                // on this label.
                                                int Precision = wgt.Labels[iLabel].m_Precision;
                                                // The format string is "F" followed by the
                                                // precision. Precision 2 shows 23.456 as "23.46" and
                                                // 7 as "7.00". The decimal separator follows the
                                                // current culture.
                                                string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                // The resize is skipped when the formatted text
                                                // matches what is already shown, which is the usual
                                                // case for a steady reading.
                                                if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                // The formatted text replaces the label's text.
                                                wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                            }
                                        }
                                        catch
                                        {
                                            // A non-numeric value, such as a status word, is shown
                                            // as raw text with the same resize rule. This also
                                            // covers the empty string left by a failed lookup.
                                            if (wgt.Labels[iLabel].label.Text != TheValue)
                                                wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);
                                            // The raw or empty text is written to the label.
                                            wgt.Labels[iLabel].label.Text = TheValue;
                                        }
                                    }
                                }
                            }
                            }
                            catch (Exception ex)
                            {
                                // The exception is written to the trace listeners, and the loop
                                // continues with the next widget in this list.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }//][.................................for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
                    // ..................................................

                    // ThermometerWgt
                    for (i = 0; i < TheThermometerWidgets.Count; i++)
                        {
                            // Per-widget guard for large thermometers. It works the same way as
                            // for the small ones: an escaped exception is traced and the loop
                            // moves on.
                            try
                            {
                            // Large thermometers follow the small thermometer steps line for line:
                            // prune, skip inactive, value and alarm, scale limits, then labels.
                            // Only the widget type differs.
                            LargeThermometerWidget wgt = (LargeThermometerWidget)TheThermometerWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // The entry is pruned from TheThermometerWidgets during the pass.
                                TheThermometerWidgets.RemoveAt(i);
                                // i is stepped back so that the entry which slid into slot i is
                                // not skipped by the loop's increment.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display and stay in the list.
                            if (!wgt.IsActivated)
                                continue;

                            // The settings here are read the same way as for the small
                            // thermometer.
                            LargeThermometerWidget.Thermometer_struct struc = wgt.Thermometer_S;

                            // Do Real Data
                            if (struc.id != "")		  // Define id?
                            {
                                string TheValue;
                                // Starts empty, so a failed lookup leaves the bar and alarm label
                                // as they were.
                                TheValue = "";

                                // The same dot-separated index id as for small thermometers. A
                                // non-numeric part or fewer than two parts ends this widget's update.
                                string[] actionVariables1 = struc.id.Split('.');
                                // Parses the server index, throwing on an empty or non-numeric
                                // part.
                                in1 = int.Parse(actionVariables1[0]);
                                // in1 and in2 parsed here are the indexes HasAlarm receives
                                // further down.
                                in2 = int.Parse(actionVariables1[1]);

                                // Only a matching child with a value sets this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The value is taken only when the rebuilt key "appID
                                    // [Description]\Alliance" equals struc.name and the item's
                                    // Value is not null.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // The third part is parsed only on this path.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // The child key extends the item key with a backslash and the
                                    // child's Alliance.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombA receives all three indexes. Its result
                                            // governs the internal alarm path below.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................

                                // Update Thermometer data
                                try
                                {
                                    // Non-numeric or empty text throws here and leaves the
                                    // thermometer untouched.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // Inclusive over-range test against OverRangeVal.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // Hide thermometer indicator by seting value below min
                                        wgt.chanthermometer.Value = wgt.chanthermometer.ScaleRange.Min - 10;
                                        // The alarm label is hidden while over range. With a scale
                                        // minimum of -20, the bar goes to -30.
                                        wgt.alarmLabel.Visible = false;
                                    }
                                    else
                                    {
                                        // The in-range reading is written to the bar as parsed.
                                        wgt.chanthermometer.Value = TheValueDouble;	// update the bar indicator position        

                                        // check for alarm condition
                                        if (struc.useInternalAlarm == false)
                                        {
                                            // Strict comparisons against the widget's own
                                            // setpoints. With LAlarmSP -5 and HAlarmSP 40, a
                                            // reading of 41 shows the label and 40 hides it.
                                            if ((TheValueDouble > struc.HAlarmSP) || (TheValueDouble < struc.LAlarmSP))
                                                wgt.alarmLabel.Visible = true; // alarm is ON
                                            else
                                                wgt.alarmLabel.Visible = false; // alarm is OFF
                                        }
                                        else
                                        {

                                            // Without IsCombAlarm, the internal alarm path leaves
                                            // the label exactly as it was.
                                            if (IsCombAlarm)
                                            {
                                                // HasAlarm still sees the value id's indexes,
                                                // because no other id has been parsed yet for this
                                                // widget.
                                                if (HasAlarm(OpcServers, in1, in2, TheValueDouble))
                                                    wgt.alarmLabel.Visible = true; // alarm is ON
                                                else
                                                    wgt.alarmLabel.Visible = false; // alarm is OFF
                                            }
                                        }
                                    }
                                }
                                catch
                                { }

                            }			   //..if (struc.id != "")
                            // Update alarm limits.
                            if (struc.useOPCItem == true)
                            {
                                // The limit block runs after the value block, so the alarm checks
                                // above were not affected by limits fetched here.
                                string TheValue = "";

                                // Get minimum value.
                                string[] actionVariables1 = struc.minId.Split('.');
                                // The minimum's id overwrites the shared indexes.
                                in1 = int.Parse(actionVariables1[0]);
                                // Item index for the minimum.
                                in2 = int.Parse(actionVariables1[1]);


                                // Same two-part or three-part choice.
                                if (actionVariables1.Length == 2)
                                {
                                    // The minimum is taken only when its key matches minName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.minName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part minId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against minName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.minName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();

                                }
                                // .................

                                try
                                {
                                    // A failed or empty lookup leaves Min unchanged.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // Min is written only when the value differs from the current
                                    // minimum.
                                    if (wgt.chanthermometer.ScaleRange.Min != TheValueDouble)
                                        wgt.chanthermometer.ScaleRange.Min = TheValueDouble;
                                }
                                catch
                                { }
                                // Get maximum value.
                                TheValue = "";
                                // maxId is resolved only after the minimum has been applied.
                                actionVariables1 = struc.maxId.Split('.');
                                // Server index for the maximum.
                                in1 = int.Parse(actionVariables1[0]);
                                // Item index for the maximum.
                                in2 = int.Parse(actionVariables1[1]);


                                // Same two-part or three-part choice.
                                if (actionVariables1.Length == 2)
                                {
                                    // The maximum must match maxName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.maxName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part maxId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against maxName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.maxName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                }
                                // Failures here leave the span unchanged.
                                try
                                {
                                    // The parsed maximum.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The maximum is written as a span measured from the Min just
                                    // set. With Min -20 and a maximum of 60, Span is 80.
                                    if (wgt.chanthermometer.ScaleRange.Max != TheValueDouble)
                                        wgt.chanthermometer.ScaleRange.Span = TheValueDouble - wgt.chanthermometer.ScaleRange.Min;
                                }
                                catch
                                { }


                            }
                            // Update txt labels

                            for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                            {
                                // Null label slots are skipped.
                                if (wgt.Labels[iLabel] != null)
                                {
                                    // A label with an empty m_Id keeps its current text.
                                    if (wgt.Labels[iLabel].m_Id != "")
                                    {
                                        string TheValue;
                                        // Stays empty on a failed lookup, which blanks the label
                                        // in the catch below.
                                        TheValue = "";

                                        // A malformed label id throws outside the inner try and
                                        // stops this widget's update.
                                        string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                        // Each label parse overwrites the shared indexes.
                                        in1 = int.Parse(actionVariables1[0]);
                                        // Item index for the label.
                                        in2 = int.Parse(actionVariables1[1]);

                                        // Two parts read an item, more parts read a child.
                                        if (actionVariables1.Length == 2)
                                        {
                                            // The label matches against its own m_Name.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (OpcServers[in1].OpcItem[in2].Value != null)
                                                    TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                        }
                                        else
                                        {
                                            // Child index for the label.
                                            in3 = int.Parse(actionVariables1[2]);
                                            // Child key check for the label.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                    TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                        }
                                        // Per-label handling of values that cannot be parsed.
                                        try
                                        {
                                            // Numeric text is formatted; anything else goes to the
                                            // catch.
                                            double TheValueDouble = double.Parse(TheValue);
                                            // Inclusive over-range test; the label then shows
                                            // overangeMsg.
                                            if (TheValueDouble <= OverRangeVal)
                                            {
                                                // Resizing happens only when the text is about to
                                                // change.
                                                if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                // The over-range message is written.
                                                wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                            }
                                            else
                                            {
                                                // Decimals for this label.
                                                int Precision = wgt.Labels[iLabel].m_Precision;
                                                // A precision of 0 gives "F0", so 12.46 shows as
                                                // "12".
                                                string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                // The label is resized only on a change of text.
                                                if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                // The formatted text is written.
                                                wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                            }
                                        }
                                        catch
                                        {
                                            // Raw text, including an empty string, is shown as is,
                                            // resized only if it differs from the current text.
                                            if (wgt.Labels[iLabel].label.Text != TheValue)
                                                wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);
                                            // The raw text is written.
                                            wgt.Labels[iLabel].label.Text = TheValue;
                                        }
                                    }
                                }
                            }
                            }
                            catch (Exception ex)
                            {
                                // Traces the exception, and the loop moves on to the next large
                                // thermometer.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }//][.................................End  ThermometerWgt
                    // ..................................................

                    // SmallDigitalWidget
                    for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
                        {
                            // Per-widget guard for the small digital displays.
                            try
                            {
                            // Digital widgets have no scale limits. After pruning and the active
                            // check, they do only the value, alarm and label steps.
                            SmallDigitalWidget wgt = (SmallDigitalWidget)TheSmallDigitalWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // Pruned during the pass.
                                TheSmallDigitalWidgets.RemoveAt(i);
                                // Stepped back so the next entry is not skipped.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display.
                            if (!wgt.IsActivated)
                                continue;

                            // The settings read here include overangeMsg, which the digital
                            // display shows in its own label when the reading is over range.
                            SmallDigitalWidget.Digital_Struct struc = wgt.Digital_S;
                            // Do Real Data
                            if (struc.id != "")		  // Defined id ?
                            {
                                string TheValue;
                                // Stays empty on a failed lookup, which leaves the display
                                // unchanged this tick.
                                TheValue = "";

                                // The value id is split on dots into server, item and optional
                                // child parts.
                                string[] actionVariables1 = struc.id.Split('.');
                                // The same index id as the thermometers. A non-numeric part or
                                // fewer than two parts ends this widget's update.
                                in1 = int.Parse(actionVariables1[0]);
                                // Together with in1, this is what HasAlarm receives below.
                                in2 = int.Parse(actionVariables1[1]);


                                // Only the child branch can set this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The key must equal struc.name, and the item's Value must not
                                    // be null.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Parsed only for three-part ids.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombAlarm takes IsCombA's answer for the matched
                                            // child.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................
                                try
                                {


                                    // Non-numeric text throws here, leaving precision, display and
                                    // alarm unchanged.
                                    double TheValueDouble = double.Parse(TheValue);

                                    // Adjust precision
                                    double absDbl = TheValueDouble;
                                    // The magnitude ignores sign, so -523.7 and 523.7 get the same
                                    // precision.
                                    if (TheValueDouble < 0)
                                        absDbl = -TheValueDouble;
                                    // Precision is set only when AutoPrecision is on; otherwise
                                    // the display keeps whatever precision it already has.
                                    if (wgt.AutoPrecision == true)
                                    {
                                        // Magnitudes under 10 get 4 decimals, under 100 get 3,
                                        // under 1000 get 2, under 10000 get 1, and 10000 or more
                                        // get 0. For -523.7 the magnitude 523.7 gives precision 2.
                                        // The band is chosen even for a reading that turns out to
                                        // be over range just below.
                                        if (absDbl < 10) wgt.digitalAnalogWgt.Precision = 4;
                                        else if (absDbl < 100) wgt.digitalAnalogWgt.Precision = 3;
                                        else if (absDbl < 1000) wgt.digitalAnalogWgt.Precision = 2;
                                        else if (absDbl < 10000) wgt.digitalAnalogWgt.Precision = 1;
                                        else wgt.digitalAnalogWgt.Precision = 0;
                                    }
                                    // Inclusive over-range test against OverRangeVal.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // over range
                                        wgt.overrangeLabel.BringToFront();
                                        // The overrange label is raised in z-order among its
                                        // sibling controls and shows the widget's overangeMsg.
                                        wgt.overrangeLabel.Text = struc.overangeMsg;
                                        // While over range, the alarm label is hidden.
                                        wgt.alarmLabel.Visible = false;
                                    }
                                    else
                                    {

                                        // In range, the numeric display is raised in front again.
                                        // The overrange label keeps its last text.
                                        wgt.digitalAnalogWgt.BringToFront();
                                        // The raw reading is passed to the display, which formats
                                        // it with the precision set above.
                                        wgt.digitalAnalogWgt.Value = TheValueDouble;
                                        // check for alarm condition
                                        if (struc.useInternalAlarm == false)
                                        {
                                            // Strict comparisons against HAlarmSP and LAlarmSP. A
                                            // reading exactly at a setpoint is not an alarm.
                                            if ((TheValueDouble > struc.HAlarmSP) || (TheValueDouble < struc.LAlarmSP))
                                                wgt.alarmLabel.Visible = true; // alarm is ON
                                            else
                                                wgt.alarmLabel.Visible = false; // alarm is OFF
                                        }
                                        else
                                        {
                                            // Without IsCombAlarm, the label keeps its previous
                                            // visibility.
                                            if (IsCombAlarm)
                                            {

                                                // HasAlarm gets the value id's indexes, which are
                                                // still unchanged because the label parses come
                                                // later.
                                                if (HasAlarm(OpcServers, in1, in2, TheValueDouble))
                                                    wgt.alarmLabel.Visible = true; // alarm is ON
                                                else
                                                    wgt.alarmLabel.Visible = false; // alarm is OFF
                                            }
                                        }
                                    }
                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")
                            // Update txt labels
                            {
                                // The braces around this loop only group the label step. Labels
                                // are processed in array order, and null slots are skipped.
                                for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                                {
                                    // check if any label is defined
                                    if (wgt.Labels[iLabel] != null)
                                        if (wgt.Labels[iLabel].m_Id != "")
                                        {
                                            string TheValue;
                                            // An empty TheValue reaching the catch below blanks
                                            // the label.
                                            TheValue = "";

                                            // Label ids use the same index form. A malformed one
                                            // throws outside the inner try and ends this widget's update.
                                            string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                            // Label parses overwrite the shared indexes.
                                            in1 = int.Parse(actionVariables1[0]);
                                            // Item index for the label.
                                            in2 = int.Parse(actionVariables1[1]);

                                            // Two parts read an item, more parts read a child.
                                            if (actionVariables1.Length == 2)
                                            {
                                                // The label matches against its own m_Name.
                                                if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                    if (OpcServers[in1].OpcItem[in2].Value != null)
                                                        TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                            }
                                            else
                                            {

                                                // Child index for the label.
                                                in3 = int.Parse(actionVariables1[2]);
                                                // Child key check for the label.
                                                if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                    if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                        TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            }
                                            // Per-label handling of values that cannot be parsed.
                                            try
                                            {
                                                // Numeric text is formatted; anything else goes to
                                                // the catch.
                                                double TheValueDouble = double.Parse(TheValue);
                                                // Inclusive over-range test; the label then shows
                                                // overangeMsg.
                                                if (TheValueDouble <= OverRangeVal)
                                                {
                                                    // Resizing happens only when the text is about to
                                                    // change.
                                                    if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                    // The over-range message is written.
                                                    wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                                }
                                                else
                                                {
                                                    // The label's precision is independent of the
                                                    // display's AutoPrecision.
                                                    int Precision = wgt.Labels[iLabel].m_Precision;
                                                    // For example, precision 1 shows 3.14159 as "3.1".
                                                    string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                    // The label is resized only on a change of text.
                                                    if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                    // The formatted text is written.
                                                    wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                                }

                                            }
                                            catch
                                            {
                                                // Raw text is shown as is, resized only if it
                                                // differs from the current text.
                                                if (wgt.Labels[iLabel].label.Text != TheValue)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);
                                                // The raw text is written.
                                                wgt.Labels[iLabel].label.Text = TheValue;
                                            }

                                        }
                                }	   //..for iLabel
                            }		 //..  txt labels

                            }
                            catch (Exception ex)
                            {
                                // Traces the exception, and the loop continues with the next small
                                // digital widget.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }			//..for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
                    // ..................

                    // LargeDigitalWidget
                    for (i = 0; i < TheDigitalWidgets.Count; i++)
                        {
                            // Per-widget guard for the large digital displays.
                            try
                            {
                            // Large digital widgets repeat the small digital steps with
                            // LargeDigitalWidget as the type: value, precision, over-range swap,
                            // alarm, labels.
                            LargeDigitalWidget wgt = (LargeDigitalWidget)TheDigitalWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // Pruned during the pass.
                                TheDigitalWidgets.RemoveAt(i);
                                // Stepped back so the next entry is not skipped.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display.
                            if (!wgt.IsActivated)
                                continue;

                            // Supplies the id, name, setpoints, alarm mode and overangeMsg.
                            LargeDigitalWidget.Digital_Struct struc = wgt.Digital_S;

                            // -------------- Do Real Data ------------------
                            if (struc.id != "")		  // Defined id ?
                            {
                                string TheValue;
                                // Stays empty on a failed lookup.
                                TheValue = "";

                                // The value id is split on dots into server, item and optional
                                // child parts.
                                string[] actionVariables1 = struc.id.Split('.');
                                // A non-numeric part or fewer than two parts ends this widget's
                                // update only.
                                in1 = int.Parse(actionVariables1[0]);
                                // Kept in in2 for the HasAlarm call below.
                                in2 = int.Parse(actionVariables1[1]);


                                // Only the child branch can set this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The value is taken only on a key match with struc.name and a
                                    // non-null value.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part id.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombAlarm takes IsCombA's answer for the matched
                                            // child.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }


                                // .................
                                try
                                {

                                    // Non-numeric text throws here and leaves the widget
                                    // unchanged.
                                    double TheValueDouble = double.Parse(TheValue);

                                    // Adjust precision
                                    double absDbl = TheValueDouble;
                                    // The sign is dropped so that the band test uses the
                                    // magnitude.
                                    if (TheValueDouble < 0)
                                        absDbl = -TheValueDouble;
                                    // Precision is adjusted only with AutoPrecision on.
                                    if (wgt.AutoPrecision == true)
                                    {
                                        // Same bands as the small display. A reading of 9999.5
                                        // gets 1 decimal, and 10000 gets none.
                                        if (absDbl < 10) wgt.digitalAnalogWgt.Precision = 4;
                                        else if (absDbl < 100) wgt.digitalAnalogWgt.Precision = 3;
                                        else if (absDbl < 1000) wgt.digitalAnalogWgt.Precision = 2;
                                        else if (absDbl < 10000) wgt.digitalAnalogWgt.Precision = 1;
                                        else wgt.digitalAnalogWgt.Precision = 0;
                                    }
                                    // Inclusive over-range test against OverRangeVal.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // over range
                                        wgt.overrangeLabel.BringToFront();
                                        // The overrange label is raised in front and shows
                                        // overangeMsg.
                                        wgt.overrangeLabel.Text = struc.overangeMsg;
                                        // While over range, the alarm label is hidden.
                                        wgt.alarmLabel.Visible = false;
                                    }
                                    else
                                    {

                                        // In range, the numeric display is raised in front again.
                                        wgt.digitalAnalogWgt.BringToFront();
                                        // The raw reading is passed to the display.
                                        wgt.digitalAnalogWgt.Value = TheValueDouble;
                                        // check for alarm condition
                                        if (struc.useInternalAlarm == false)
                                        {
                                            // Strict setpoint comparisons decide the alarm label.
                                            if ((TheValueDouble > struc.HAlarmSP) || (TheValueDouble < struc.LAlarmSP))
                                                wgt.alarmLabel.Visible = true; // alarm is ON
                                            else
                                                wgt.alarmLabel.Visible = false; // alarm is OFF
                                        }
                                        else
                                        {
                                            // Without IsCombAlarm, the label is left as it was.
                                            if (IsCombAlarm)
                                            {
                                                // HasAlarm still sees the value id's indexes.
                                                if (HasAlarm(OpcServers, in1, in2, TheValueDouble))
                                                    wgt.alarmLabel.Visible = true; // alarm is ON
                                                else
                                                    wgt.alarmLabel.Visible = false; // alarm is OFF
                                            }

                                        }
                                    }
                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")
                            // Update txt labels
                            {
                                // Labels are processed in array order, and null slots are skipped.
                                for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                                {
                                    // check if any label is defined
                                    if (wgt.Labels[iLabel] != null)
                                        if (wgt.Labels[iLabel].m_Id != "")
                                        {
                                            string TheValue;
                                            // An empty TheValue reaching the catch below blanks
                                            // the label.
                                            TheValue = "";

                                            // Same index form as the value id. A malformed id ends
                                            // this widget's update.
                                            string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                            // Label parses overwrite the shared indexes.
                                            in1 = int.Parse(actionVariables1[0]);
                                            // Item index for the label.
                                            in2 = int.Parse(actionVariables1[1]);

                                            // Two parts read an item, more parts read a child.
                                            if (actionVariables1.Length == 2)
                                            {
                                                // The label matches against its own m_Name.
                                                if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                    if (OpcServers[in1].OpcItem[in2].Value != null)
                                                        TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                            }
                                            else
                                            {

                                                // Child index for the label.
                                                in3 = int.Parse(actionVariables1[2]);
                                                // Child key check for the label.
                                                if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                    if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                        TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            }
                                            // Per-label handling of values that cannot be parsed.
                                            try
                                            {
                                                // Numeric text is formatted; anything else goes to
                                                // the catch.
                                                double TheValueDouble = double.Parse(TheValue);
                                                // Inclusive over-range test; the label then shows
                                                // overangeMsg.
                                                if (TheValueDouble <= OverRangeVal)
                                                {
                                                    // Resizing happens only when the text is about to
                                                    // change.
                                                    if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                    // The over-range message is written.
                                                    wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                                }
                                                else
                                                {
                                                    // Decimals for this label.
                                                    int Precision = wgt.Labels[iLabel].m_Precision;
                                                    // For example, precision 3 shows 0.5 as "0.500".
                                                    string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                    // The label is resized only on a change of text.
                                                    if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                    // The formatted text is written.
                                                    wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                                }
                                            }
                                            catch
                                            {
                                                // Raw text is shown as is, resized only if it
                                                // differs from the current text.
                                                if (wgt.Labels[iLabel].label.Text != TheValue)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);
                                                // The raw text is written.
                                                wgt.Labels[iLabel].label.Text = TheValue;
                                            }

                                        }
                                }	   //..for iLabel
                            }		 //..  txt labels

                            }
                            catch (Exception ex)
                            {
                                // Traces the exception, and the loop continues with the next large
                                // digital widget.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }			//..for (i = 0; i < TheDigitalWidgets.Count; i++)
                    // ......................End LargeDigitalWidget

                    // SmallDoubleDisplayDoubleWidget
                    for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
                        {
                            // Per-widget guard for the small double displays.
                            try
                            {
                            // Double display widgets follow the digital steps, except that their
                            // precision lives in displayDoubleCtl.TextFormatting and the reading
                            // is rounded before use.
                            SmallDisplayDoubleWidget wgt = (SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // Pruned during the pass.
                                TheSmallDoubleWidgets.RemoveAt(i);
                                // Stepped back so the next entry is not skipped.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display.
                            if (!wgt.IsActivated)
                                continue;

                            // Supplies the id, name, setpoints, alarm mode and overangeMsg.
                            SmallDisplayDoubleWidget.Digital_Struct struc = wgt.Digital_S;
  
                            // -------------- Do Real Data ------------------
                            if (struc.id != "")		  // Defined id ?
                            {
                                string TheValue;
                                // Stays empty on a failed lookup.
                                TheValue = "";

                                // The value id is split on dots into server, item and optional
                                // child parts.
                                string[] actionVariables1 = struc.id.Split('.');
                                // A non-numeric part or fewer than two parts ends this widget's update.
                                in1 = int.Parse(actionVariables1[0]);
                                // Kept in in2 for the HasAlarm call below.
                                in2 = int.Parse(actionVariables1[1]);


                                // Only the child branch can set this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The value is taken only on a key match with struc.name and a
                                    // non-null value.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {

                                    // Child index for a three-part id.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombAlarm takes IsCombA's answer for the matched
                                            // child.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................
                                try
                                {
                                    // Non-numeric text throws here and leaves the widget
                                    // unchanged.
                                    double TheValueDouble = double.Parse(TheValue);

                                    // Adjust precision
                                    double absDbl = TheValueDouble;
                                    // The sign is dropped so that the band test uses the
                                    // magnitude.
                                    if (TheValueDouble < 0)
                                        absDbl = -TheValueDouble;
                                    // Precision is adjusted only with AutoPrecision on; otherwise
                                    // the configured TextFormatting precision is used below.
                                    if (wgt.AutoPrecision == true)
                                    {
                                        // The same bands as the digital displays, written to the
                                        // control's TextFormatting.
                                        if (absDbl < 10) wgt.displayDoubleCtl.TextFormatting.Precision = 4;
                                        else if (absDbl < 100) wgt.displayDoubleCtl.TextFormatting.Precision = 3;
                                        else if (absDbl < 1000) wgt.displayDoubleCtl.TextFormatting.Precision = 2;
                                        else if (absDbl < 10000) wgt.displayDoubleCtl.TextFormatting.Precision = 1;
                                        else wgt.displayDoubleCtl.TextFormatting.Precision = 0;
                                    }
                                    // The reading is rounded to the display precision by
                                    // formatting with "F" and parsing back. After this step, the
                                    // over-range test, the displayed value and the alarm test all
                                    // use the rounded number.
                                    string formatDouble = TheValueDouble.ToString("F" + wgt.displayDoubleCtl.TextFormatting.Precision.ToString());
                                    // The round trip uses the current culture in both directions.
                                    // With precision 2, a reading of 80.004 becomes 80, which is
                                    // not above an HAlarmSP of 80.
                                    TheValueDouble = double.Parse(formatDouble);
                                    // Over range is judged on the rounded value, so a reading just
                                    // above OverRangeVal can round down onto it and count as over
                                    // range.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // over range
                                        wgt.overrangeLabel.BringToFront();
                                        // The overrange label is raised in front and shows
                                        // overangeMsg.
                                        wgt.overrangeLabel.Text = struc.overangeMsg;
                                        // While over range, the alarm label is hidden.
                                        wgt.alarmLabel.Visible = false;
                                    }
                                    else
                                    {

                                        // In range, the double display is raised in front again.
                                        wgt.displayDoubleCtl.BringToFront();
                                        // The already-rounded value is written to the control.
                                        wgt.displayDoubleCtl.Value = TheValueDouble;
                                        // check for alarm condition
                                        if (struc.useInternalAlarm == false)
                                        {
                                            // The setpoints are compared with the rounded reading.
                                            if ((TheValueDouble > struc.HAlarmSP) || (TheValueDouble < struc.LAlarmSP))
                                                wgt.alarmLabel.Visible = true; // alarm is ON
                                            else
                                                wgt.alarmLabel.Visible = false; // alarm is OFF
                                        }
                                        else
                                        {
                                            // Without IsCombAlarm, the label is left as it was.
                                            if (IsCombAlarm)
                                            {
                                                // HasAlarm receives the rounded reading and the
                                                // value id's indexes.
                                                if (HasAlarm(OpcServers, in1, in2, TheValueDouble))
                                                    wgt.alarmLabel.Visible = true; // alarm is ON
                                                else
                                                    wgt.alarmLabel.Visible = false; // alarm is OFF
                                            }
                                        }
                                    }
                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")
                            // Update txt labels
                            {

                                // Labels are processed in array order. Null slots and labels with
                                // an empty m_Id are skipped.
                                for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                                {
                                    if (wgt.Labels[iLabel] != null)
                                        if (wgt.Labels[iLabel] != null)
                                            if (wgt.Labels[iLabel].m_Id != "")
                                            {
                                                string TheValue;
                                                // An empty TheValue reaching the catch below blanks
                                                // the label.
                                                TheValue = "";

                                                // A malformed label id throws outside the inner try
                                                // and stops this widget's update.
                                                string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                                // Label parses overwrite the shared indexes.
                                                in1 = int.Parse(actionVariables1[0]);
                                                // Item index for the label.
                                                in2 = int.Parse(actionVariables1[1]);

                                                // Two parts read an item, more parts read a child.
                                                if (actionVariables1.Length == 2)
                                                {
                                                    // The label matches against its own m_Name.
                                                    if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                                }
                                                else
                                                {

                                                    // Child index for the label.
                                                    in3 = int.Parse(actionVariables1[2]);
                                                    // Child key check for the label.
                                                    if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                                }
                                                // Per-label handling of values that cannot be
                                                // parsed.
                                                try
                                                {
                                                    // Labels use the raw reading, not the rounded one
                                                    // used by the display.
                                                    double TheValueDouble = double.Parse(TheValue);
                                                    // Inclusive over-range test; the label then shows
                                                    // overangeMsg.
                                                    if (TheValueDouble <= OverRangeVal)
                                                    {
                                                        // Resizing happens only when the text is about to
                                                        // change.
                                                        if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                            wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                        // The over-range message is written.
                                                        wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                                    }
                                                    else
                                                    {
                                                        // Decimals for this label.
                                                        int Precision = wgt.Labels[iLabel].m_Precision;
                                                        // The label's "F" format rounds the raw reading on
                                                        // its own.
                                                        string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                        // The label is resized only on a change of text.
                                                        if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                            wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                        // The formatted text is written.
                                                        wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                                    }
                                                }
                                                catch
                                                {
                                                    // Raw text is shown as is, resized only if it
                                                    // differs from the current text.
                                                    if (wgt.Labels[iLabel].label.Text != TheValue)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);

                                                    // The raw text is written.
                                                    wgt.Labels[iLabel].label.Text = TheValue;
                                                }

                                            }
                                }	   //..for iLabel
                            }		 //..  txt labels

                            }
                            catch (Exception ex)
                            {
                                // Traces the exception, and the loop continues with the next small
                                // double display.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }			//..for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
                    // .........................End Small Display Double Widget

                    // LargeDoubleDisplayDoubleWidget
                    for (i = 0; i < TheDoubleWidgets.Count; i++)
                        {
                            // Per-widget guard for the large double displays.
                            try
                            {
                            // Large double displays repeat the small double steps with
                            // LargeDisplayDoubleWidget as the type.
                            LargeDisplayDoubleWidget wgt = (LargeDisplayDoubleWidget)TheDoubleWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // Pruned during the pass.
                                TheDoubleWidgets.RemoveAt(i);
                                // Stepped back so the next entry is not skipped.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display.
                            if (!wgt.IsActivated)
                                continue;

                            // Supplies the id, name, setpoints, alarm mode and overangeMsg.
                            LargeDisplayDoubleWidget.Digital_Struct struc = wgt.Digital_S;
  
                            // -------------- Do Real Data ------------------
                            if (struc.id != "")		  // Defined id ?
                            {
                                string TheValue;
                                // Stays empty on a failed lookup.
                                TheValue = "";

                                // The value id is split on dots into server, item and optional
                                // child parts.
                                string[] actionVariables1 = struc.id.Split('.');
                                // A non-numeric part or fewer than two parts ends this widget's update.
                                in1 = int.Parse(actionVariables1[0]);
                                // Kept in in2 for the HasAlarm call below.
                                in2 = int.Parse(actionVariables1[1]);

                                // Only the child branch can set this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The value is taken only on a key match with struc.name and a
                                    // non-null value.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {

                                    // Child index for a three-part id.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombAlarm takes IsCombA's answer for the matched
                                            // child.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................
                                try
                                {

                                    // Non-numeric text throws here and leaves the widget
                                    // unchanged.
                                    double TheValueDouble = double.Parse(TheValue);

                                    // Adjust precision
                                    double absDbl = TheValueDouble;
                                    // The sign is dropped so that the band test uses the
                                    // magnitude.
                                    if (TheValueDouble < 0)
                                        absDbl = -TheValueDouble;
                                    // Precision is adjusted only with AutoPrecision on.
                                    if (wgt.AutoPrecision == true)
                                    {
                                        // Same bands as the other displays. A reading of 0.123456
                                        // gets 4 decimals.
                                        if (absDbl < 10) wgt.displayDoubleCtl.TextFormatting.Precision = 4;
                                        else if (absDbl < 100) wgt.displayDoubleCtl.TextFormatting.Precision = 3;
                                        else if (absDbl < 1000) wgt.displayDoubleCtl.TextFormatting.Precision = 2;
                                        else if (absDbl < 10000) wgt.displayDoubleCtl.TextFormatting.Precision = 1;
                                        else wgt.displayDoubleCtl.TextFormatting.Precision = 0;
                                    }
                                    // Rounds to the display precision through text; 0.123456 at
                                    // precision 4 becomes "0.1235".
                                    string formatDouble = TheValueDouble.ToString("F" + wgt.displayDoubleCtl.TextFormatting.Precision.ToString());
                                    // The rounded number, here 0.1235, drives every step below.
                                    TheValueDouble = double.Parse(formatDouble);
                                    // Over range is judged on the rounded value.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // over range
                                        wgt.overrangeLabel.BringToFront();
                                        // The overrange label is raised in front and shows
                                        // overangeMsg.
                                        wgt.overrangeLabel.Text = struc.overangeMsg;
                                        // While over range, the alarm label is hidden.
                                        wgt.alarmLabel.Visible = false;
                                    }
                                    else
                                    {

                                        // In range, the double display is raised in front again.
                                        wgt.displayDoubleCtl.BringToFront();
                                        // The rounded value is written to the control.
                                        wgt.displayDoubleCtl.Value = TheValueDouble;
                                        // check for alarm condition
                                        if (struc.useInternalAlarm == false)
                                        {
                                            // The setpoints are compared with the rounded reading.
                                            if ((TheValueDouble > struc.HAlarmSP) || (TheValueDouble < struc.LAlarmSP))
                                                wgt.alarmLabel.Visible = true; // alarm is ON
                                            else
                                                wgt.alarmLabel.Visible = false; // alarm is OFF
                                        }
                                        else
                                        {
                                            // Without IsCombAlarm, the label is left as it was.
                                            if (IsCombAlarm)
                                            {
                                                // HasAlarm receives the rounded reading and the
                                                // value id's indexes.
                                                if (HasAlarm(OpcServers, in1, in2, TheValueDouble))
                                                    wgt.alarmLabel.Visible = true; // alarm is ON
                                                else
                                                    wgt.alarmLabel.Visible = false; // alarm is OFF 
                                            }
                                        }
                                    }
                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")
                            // Update txt labels
                            {

                                // Labels are processed in array order, and null slots are skipped.
                                for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                                {
                                    // check if any label is defined
                                    if (wgt.Labels[iLabel] != null)
                                        if (wgt.Labels[iLabel].m_Id != "")
                                        {
                                            string TheValue;
                                            // An empty TheValue reaching the catch below blanks
                                            // the label.
                                            TheValue = "";

                                            // Label ids use the same two-part or three-part index
                                            // form. A non-numeric part, or fewer than two parts,
                                            // throws outside the inner try and ends this widget's
                                            // update.
                                            string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                            // Label parses overwrite the shared indexes.
                                            in1 = int.Parse(actionVariables1[0]);
                                            // Item index for the label.
                                            in2 = int.Parse(actionVariables1[1]);

                                            // Two parts read an item, more parts read a child.
                                            if (actionVariables1.Length == 2)
                                            {
                                                // The label matches against its own m_Name.
                                                if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                    if (OpcServers[in1].OpcItem[in2].Value != null)
                                                        TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                            }
                                            else
                                            {

                                                // Child index for the label.
                                                in3 = int.Parse(actionVariables1[2]);
                                                // Child key check for the label.
                                                if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                    if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                        TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            }
                                            // Per-label handling of values that cannot be parsed.
                                            try
                                            {
                                                // Labels use the raw reading.
                                                double TheValueDouble = double.Parse(TheValue);
                                                // Inclusive over-range test; the label then shows
                                                // overangeMsg.
                                                if (TheValueDouble <= OverRangeVal)
                                                {
                                                    // Resizing happens only when the text is about to
                                                    // change.
                                                    if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                    // The over-range message is written.
                                                    wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                                }
                                                else
                                                {
                                                    // Decimals for this label.
                                                    int Precision = wgt.Labels[iLabel].m_Precision;
                                                    // Precision 2 shows 1234.5 as "1234.50".
                                                    string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                    // The label is resized only on a change of text.
                                                    if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                        wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                    // The formatted text is written.
                                                    wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                                }
                                            }
                                            catch
                                            {
                                                // Raw text is shown as is, resized only if it
                                                // differs from the current text.
                                                if (wgt.Labels[iLabel].label.Text != TheValue)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);

                                                // The raw text is written.
                                                wgt.Labels[iLabel].label.Text = TheValue;
                                            }

                                        }
                                }	   //..for iLabel
                            }		 //..  txt labels

                            }
                            catch (Exception ex)
                            {
                                // Traces the exception, and the loop continues with the next large
                                // double display.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }			//..for (i = 0; i < TheDoubleWidgets.Count; i++)
                    // .............................end Large Display Double Widget
                    // ..................

                    // SmallBarWiget
                    for (i = 0; i < TheSmallBarWidgets.Count; i++)
                        {
                            // Per-widget guard for the small bar widgets.
                            try
                            {
                            // Bar widgets have no alarm label. Their alarm state is shown through
                            // three color sections on gaugeLinear, and, as with the thermometers,
                            // they also have a scale-limit step.
                            SmallBarWidget wgt = (SmallBarWidget)TheSmallBarWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // Pruned during the pass.
                                TheSmallBarWidgets.RemoveAt(i);
                                // Stepped back so the next entry is not skipped.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display.
                            if (!wgt.IsActivated)
                                continue;

                            // Supplies the value id and name, the alarm mode, and the limit ids
                            // and names.
                            SmallBarWidget.Bar_struct struc = wgt.Bar_S;

                        // Do Real Data
                            if (struc.id != "")		  // Definedted id ?
                            {
                                string TheValue;
                                // Stays empty on a failed lookup, leaving pointer and colors
                                // unchanged.
                                TheValue = "";

                                // The value id is split on dots into server, item and optional
                                // child parts.
                                string[] actionVariables11 = struc.id.Split('.');
                                // A non-numeric part or fewer than two parts ends this widget's update.
                                in1 = int.Parse(actionVariables11[0]);
                                // in1 and in2 set here are passed to GetHighLowAlarmSP below.
                                in2 = int.Parse(actionVariables11[1]);


                                // Only the child branch can set this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables11.Length == 2)
                                {
                                    // The value is taken only on a key match with struc.name and a
                                    // non-null value.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();

                                }
                                else
                                {
                                    // Child index for a three-part id.
                                    in3 = int.Parse(actionVariables11[2]);
                                    // Child key check against struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombAlarm takes IsCombA's answer for the matched
                                            // child.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................
                                // Update bar indicator data
                                try
                                {
                                    // Non-numeric text throws here and skips both the pointer and
                                    // the color update.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // Inclusive over-range test. The first pointer is moved 10
                                    // below the scale minimum, for example to -10 on a scale
                                    // starting at 0.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // out of range, push to exterme value
                                        wgt.gaugeLinear.Pointers[0].Value = wgt.gaugeLinear.ScaleRange.Min - 10;
                                    }
                                    else
                                        wgt.gaugeLinear.Pointers[0].Value = TheValueDouble;

                                    // use Internal alarm, if yes than change gauge colors
                                    if (struc.useInternalAlarm == true)
                                    {

                                        // Along with the high value below, this acts as a marker.
                                        // Because GetHighLowAlarmSP takes both as out parameters,
                                        // it must assign them, so the initial values survive only
                                        // when IsCombAlarm is false.
                                        double ToLowAlarm = -999998;
                                        // Marker value for the high side, checked after the
                                        // optional call.
                                        double ToHighAlarm = 999998;
                                        // The color sections are still recomputed while over
                                        // range, since this block does not depend on the
                                        // over-range branch.
                                        if (IsCombAlarm)
                                            GetHighLowAlarmSP(OpcServers, in1, in2, out ToLowAlarm, out ToHighAlarm);

                                        // A low value still equal to its marker is replaced by the
                                        // scale maximum.
                                        if (ToLowAlarm == -999998)
                                            ToLowAlarm = wgt.gaugeLinear.ScaleRange.Max;
                                        // A high value still equal to its marker is replaced by
                                        // the scale minimum. On a 0 to 100 scale with no
                                        // setpoints, section 0 ends at 0, section 1 spans 0 to 100
                                        // and section 2 starts at 100. These bounds are the scale
                                        // as it stood before this pass's limit update below.
                                        if (ToHighAlarm == 999998)
                                            ToHighAlarm = wgt.gaugeLinear.ScaleRange.Min;

                                        // The three sections are laid end to end. Section 0 ends,
                                        // and section 1 starts, at ToHighAlarm.
                                        wgt.gaugeLinear.ColorSections[0].Stop = ToHighAlarm;
                                        // Section 1 starts where section 0 ends.
                                        wgt.gaugeLinear.ColorSections[1].Start = ToHighAlarm;
                                        // Section 1 ends at ToLowAlarm.
                                        wgt.gaugeLinear.ColorSections[1].Stop = ToLowAlarm;
                                        // Section 2 starts at ToLowAlarm, so there is no gap
                                        // between sections 1 and 2.
                                        wgt.gaugeLinear.ColorSections[2].Start = ToLowAlarm;

                                    }

                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")

                            // Update alarm limits.
                            if (struc.useOPCItem == true)
                            {
                                // The limit step runs after the color step, so a new minimum or
                                // maximum first shows up in the fallback bounds on the next tick.
                                string TheValue = "";

                                // Get minimum value.
                                string[] actionVariables1 = struc.minId.Split('.');
                                // minId uses the same index form. A malformed one throws outside
                                // the inner try and ends this widget's update.
                                in1 = int.Parse(actionVariables1[0]);
                                // Item index for the minimum.
                                in2 = int.Parse(actionVariables1[1]);


                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The minimum is taken only on a match with minName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.minName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part minId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against minName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.minName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                }
                                // .................

                                try
                                {
                                    // A failed or empty lookup skips both writes below.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The start of section 0 follows the minimum and is written on
                                    // every pass, so the first color begins at the scale minimum.
                                    wgt.gaugeLinear.ColorSections[0].Start = TheValueDouble;
                                    // Min is written only when it changes.
                                    if (wgt.gaugeLinear.ScaleRange.Min != TheValueDouble)
                                        wgt.gaugeLinear.ScaleRange.Min = TheValueDouble;
                                }
                                catch
                                { }
                                // Get maximum value.
                                TheValue = "";
                                // maxId is resolved after the minimum has been applied.
                                actionVariables1 = struc.maxId.Split('.');
                                in1 = int.Parse(actionVariables1[0]);
                                // Item index for the maximum.
                                in2 = int.Parse(actionVariables1[1]);


                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The maximum must match maxName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.maxName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part maxId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against maxName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.maxName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                }
                                // Failures here leave the span and section 2 unchanged.
                                try
                                {
                                    // The parsed maximum.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The end of section 2 follows the maximum and is written on
                                    // every pass.
                                    wgt.gaugeLinear.ColorSections[2].Stop = TheValueDouble;
                                    // The maximum becomes a span measured from the new Min. With
                                    // Min 10 and a maximum of 90, Span is 80.
                                    if (wgt.gaugeLinear.ScaleRange.Max != TheValueDouble)
                                        wgt.gaugeLinear.ScaleRange.Span = TheValueDouble - wgt.gaugeLinear.ScaleRange.Min;
                                }
                                catch
                                { }
                            }

                            // Update txt labels

                            for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                            {
                                // Null label slots and labels with an empty m_Id are skipped.
                                if (wgt.Labels[iLabel] != null)
                                    if (wgt.Labels[iLabel].m_Id != "")
                                    {
                                        string TheValue;
                                        // An empty TheValue reaching the catch below blanks the
                                        // label.
                                        TheValue = "";

                                        // A malformed label id throws outside the inner try and
                                        // ends this widget's update.
                                        string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                        // Label parses overwrite the shared indexes; nothing later
                                        // in this widget reads them.
                                        in1 = int.Parse(actionVariables1[0]);
                                        // Item index for the label.
                                        in2 = int.Parse(actionVariables1[1]);

                                        // Two parts read an item, more parts read a child.
                                        if (actionVariables1.Length == 2)
                                        {
                                            // The label matches against its own m_Name.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (OpcServers[in1].OpcItem[in2].Value != null)
                                                    TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                        }
                                        else
                                        {

                                            // Child index for the label.
                                            in3 = int.Parse(actionVariables1[2]);
                                            // Child key check for the label.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                    TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                        }
                                        // Per-label handling of values that cannot be parsed.
                                        try
                                        {
                                            // Numeric text is formatted; anything else goes to the
                                            // catch.
                                            double TheValueDouble = double.Parse(TheValue);
                                            // Inclusive over-range test; the label then shows
                                            // overangeMsg.
                                            if (TheValueDouble <= OverRangeVal)
                                            {
                                                // Resizing happens only when the text is about to
                                                // change.
                                                if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                // The over-range message is written.
                                                wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                            }
                                            else
                                            {
                                                // Decimals for this label.
                                                int Precision = wgt.Labels[iLabel].m_Precision;
                                                // Precision 1 shows 99.96 as "100.0".
                                                string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                // The label is resized only on a change of text.
                                                if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                // The formatted text is written.
                                                wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                            }
                                        }
                                        catch
                                        {
                                            // Raw text is shown as is, resized only if it differs
                                            // from the current text.
                                            if (wgt.Labels[iLabel].label.Text != TheValue)
                                                wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);
                                            // The raw text is written.
                                            wgt.Labels[iLabel].label.Text = TheValue;
                                        }

                                    }
                            }		 //..  txt labels

                            }
                            catch (Exception ex)
                            {
                                // Traces the exception, and the loop continues with the next small
                                // bar.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }			//..for (i = 0; i < TheSmallBarWidgets.Count; i++)
                    // .................End SmallBarWidget

                    // BarWgt
                    for (i = 0; i < TheBarWidgets.Count; i++)
                        {
                            // Per-widget guard for the large bar widgets.
                            try
                            {
                            // Large bars repeat the small bar steps with LargeBarWiget as the
                            // type: pointer, color sections, scale limits, labels.
                            LargeBarWiget wgt = (LargeBarWiget)TheBarWidgets[i];
                            if (wgt.IsDeleted) // widget deleted?
                            {
                                // Pruned during the pass.
                                TheBarWidgets.RemoveAt(i);
                                // Stepped back so the next entry is not skipped.
                                i--;
                                continue;
                            }
                            // Inactive widgets keep their last display.
                            if (!wgt.IsActivated)
                                continue;

                            // Supplies the value id and name, the alarm mode, and the limit ids
                            // and names.
                            LargeBarWiget.Bar_struct struc = wgt.Bar_S;
                        // Do Real Data
                            if (struc.id != "")		  // Definedted id ?
                            {
                                string TheValue;
                                // Stays empty on a failed lookup.
                                TheValue = "";

                                // The value id is split on dots into server, item and optional
                                // child parts.
                                string[] actionVariables11 = struc.id.Split('.');
                                // A non-numeric part or fewer than two parts ends this widget's update.
                                in1 = int.Parse(actionVariables11[0]);
                                // Kept in in2 for the GetHighLowAlarmSP call below.
                                in2 = int.Parse(actionVariables11[1]);


                                // Only the child branch can set this flag.
                                bool IsCombAlarm = false;

                                // Two parts read the item, more parts read a child.
                                if (actionVariables11.Length == 2)
                                {
                                    // The value is taken only on a key match with struc.name and a
                                    // non-null value.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.name)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();

                                }
                                else
                                {
                                    // Child index for a three-part id.
                                    in3 = int.Parse(actionVariables11[2]);
                                    // Child key check against struc.name.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.name)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                        {
                                            // The child's value is read as text.
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                            // IsCombAlarm takes IsCombA's answer for the matched
                                            // child.
                                            IsCombAlarm = IsCombA(OpcServers, in1, in2, in3);
                                        }
                                }
                                // .................
                                // Update bar indicator data
                                try
                                {
                                    // Non-numeric text throws here and skips both the pointer and
                                    // the color update.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // Inclusive over-range test. The pointer goes 10 below the
                                    // scale minimum.
                                    if (TheValueDouble <= OverRangeVal)
                                    {
                                        // out of range, push to exterme value
                                        wgt.gaugeLinear.Pointers[0].Value = wgt.gaugeLinear.ScaleRange.Min - 10;
                                    }
                                    else
                                        wgt.gaugeLinear.Pointers[0].Value = TheValueDouble;

                                    // use Internal alarm, if yes than change gauge colors
                                    if (struc.useInternalAlarm == true)
                                    {

                                        // Marker for the low side; it survives only when
                                        // GetHighLowAlarmSP is not called.
                                        double ToLowAlarm = -999998;
                                        // Marker for the high side.
                                        double ToHighAlarm = 999998;
                                        // GetHighLowAlarmSP receives the value id's indexes, which
                                        // have not yet been overwritten by a limit or label parse.
                                        if (IsCombAlarm)
                                            GetHighLowAlarmSP(OpcServers, in1, in2, out ToLowAlarm, out ToHighAlarm);

                                        // An unset low value falls back to the scale maximum.
                                        if (ToLowAlarm == -999998)
                                            ToLowAlarm = wgt.gaugeLinear.ScaleRange.Max;
                                        // An unset high value falls back to the scale minimum,
                                        // leaving section 1 across the whole scale.
                                        if (ToHighAlarm == 999998)
                                            ToHighAlarm = wgt.gaugeLinear.ScaleRange.Min;

                                        // Sections are laid end to end, joined at ToHighAlarm.
                                        wgt.gaugeLinear.ColorSections[0].Stop = ToHighAlarm;
                                        // Section 1 starts where section 0 ends.
                                        wgt.gaugeLinear.ColorSections[1].Start = ToHighAlarm;
                                        // Section 1 ends at ToLowAlarm.
                                        wgt.gaugeLinear.ColorSections[1].Stop = ToLowAlarm;
                                        // Section 2 starts at ToLowAlarm.
                                        wgt.gaugeLinear.ColorSections[2].Start = ToLowAlarm;

                                    }

                                }
                                catch
                                { }
                            }			   //..if (struc.id != "")

                            // Update alarm limits.
                            if (struc.useOPCItem == true)
                            {
                                // Limits are applied after the colors, so the fallback bounds
                                // above used the scale from the previous tick.
                                string TheValue = "";

                                // Get minimum value.
                                string[] actionVariables1 = struc.minId.Split('.');
                                // A malformed minId throws outside the inner try and ends this
                                // widget's update.
                                in1 = int.Parse(actionVariables1[0]);
                                // Item index for the minimum.
                                in2 = int.Parse(actionVariables1[1]);


                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The minimum is taken only on a match with minName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.minName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part minId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against minName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.minName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();

                                }
                                // .................

                                try
                                {
                                    // A failed or empty lookup skips both writes below.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The start of section 0 tracks the minimum on every pass.
                                    wgt.gaugeLinear.ColorSections[0].Start = TheValueDouble;
                                    // Min is written only when it changes.
                                    if (wgt.gaugeLinear.ScaleRange.Min != TheValueDouble)
                                        wgt.gaugeLinear.ScaleRange.Min = TheValueDouble;
                                }
                                catch
                                { }
                                // Get maximum value.
                                TheValue = "";
                                // maxId is resolved after the minimum has been applied.
                                actionVariables1 = struc.maxId.Split('.');
                                in1 = int.Parse(actionVariables1[0]);
                                // Item index for the maximum.
                                in2 = int.Parse(actionVariables1[1]);


                                // Two parts read the item, more parts read a child.
                                if (actionVariables1.Length == 2)
                                {
                                    // The maximum must match maxName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance == struc.maxName)
                                        if (OpcServers[in1].OpcItem[in2].Value != null)
                                            TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                }
                                else
                                {
                                    // Child index for a three-part maxId.
                                    in3 = int.Parse(actionVariables1[2]);
                                    // Child key check against maxName.
                                    if (OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance == struc.maxName)
                                        if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                            TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();
                                }
                                // Failures here leave the span and section 2 unchanged.
                                try
                                {
                                    // The parsed maximum.
                                    double TheValueDouble = double.Parse(TheValue);
                                    // The end of section 2 tracks the maximum on every pass.
                                    wgt.gaugeLinear.ColorSections[2].Stop = TheValueDouble;
                                    // The span is measured from the new Min. With Min -50 and a
                                    // maximum of 50, Span is 100.
                                    if (wgt.gaugeLinear.ScaleRange.Max != TheValueDouble)
                                        wgt.gaugeLinear.ScaleRange.Span = TheValueDouble - wgt.gaugeLinear.ScaleRange.Min;
                                }
                                catch
                                { }
                            } // .... alarm limits


                            // Update txt labels

                            for (int iLabel = 0; iLabel < wgt.Labels.Length; iLabel++)
                            {
                                // Null label slots and labels with an empty m_Id are skipped.
                                if (wgt.Labels[iLabel] != null)
                                    if (wgt.Labels[iLabel].m_Id != "")
                                    {
                                        string TheValue;
                                        // An empty TheValue reaching the catch below blanks the
                                        // label.
                                        TheValue = "";

                                        // A malformed label id throws outside the inner try and
                                        // ends this widget's update.
                                        string[] actionVariables1 = wgt.Labels[iLabel].m_Id.Split('.');
                                        // Label parses overwrite the shared indexes.
                                        in1 = int.Parse(actionVariables1[0]);
                                        // Item index for the label.
                                        in2 = int.Parse(actionVariables1[1]);

                                        // Two parts read an item, more parts read a child.
                                        if (actionVariables1.Length == 2)
                                        {
                                            // The label matches against its own m_Name.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (OpcServers[in1].OpcItem[in2].Value != null)
                                                    TheValue = OpcServers[in1].OpcItem[in2].Value.ToString();
                                        }
                                        else
                                        {

                                            // Child index for the label.
                                            in3 = int.Parse(actionVariables1[2]);
                                            // Child key check for the label.
                                            if ((OpcServers[in1].appID + " [" + OpcServers[in1].Description + "]\\" + OpcServers[in1].OpcItem[in2].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Alliance) == wgt.Labels[iLabel].m_Name)
                                                if (((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value != null)
                                                    TheValue = ((OPC_ChildItem.ChildItm)OpcServers[in1].OpcItem[in2].ChildrenItems[in3]).Value.ToString();

                                        }
                                        // Per-label handling of values that cannot be parsed.
                                        try
                                        {
                                            // Numeric text is formatted; anything else goes to the
                                            // catch.
                                            double TheValueDouble = double.Parse(TheValue);
                                            // Inclusive over-range test; the label then shows
                                            // overangeMsg.
                                            if (TheValueDouble <= OverRangeVal)
                                            {
                                                // Resizing happens only when the text is about to
                                                // change.
                                                if (wgt.Labels[iLabel].label.Text != wgt.Labels[iLabel].overangeMsg)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(wgt.Labels[iLabel].overangeMsg, wgt.Labels[iLabel].label.Font);
                                                // The over-range message is written.
                                                wgt.Labels[iLabel].label.Text = wgt.Labels[iLabel].overangeMsg;
                                            }
                                            else
                                            {
                                                // Decimals for this label.
                                                int Precision = wgt.Labels[iLabel].m_Precision;
                                                // Precision 2 shows -0.004 as "-0.00" under the .NET
                                                // fixed-point format rules.
                                                string ValueShowDouble = TheValueDouble.ToString("F" + Precision.ToString());
                                                // The label is resized only on a change of text.
                                                if (wgt.Labels[iLabel].label.Text != ValueShowDouble)
                                                    wgt.Labels[iLabel].Size = GetResonableSize(ValueShowDouble, wgt.Labels[iLabel].label.Font);
                                                // The formatted text is written.
                                                wgt.Labels[iLabel].label.Text = ValueShowDouble;
                                            }
                                        }
                                        catch
                                        {
                                            // Raw text is shown as is, resized only if it differs
                                            // from the current text.
                                            if (wgt.Labels[iLabel].label.Text != TheValue)
                                                wgt.Labels[iLabel].Size = GetResonableSize(TheValue, wgt.Labels[iLabel].label.Font);
                                            // The raw text is written.
                                            wgt.Labels[iLabel].label.Text = TheValue;
                                        }

                                    }
                            }		 //..  txt labels

                            }
                            catch (Exception ex)
                            {
                                // Traces the exception. This is the last widget loop of the pass.
                                System.Diagnostics.Trace.WriteLine(ex);
                            }
                        }								//..for (i = 0; i < TheBarWidgets.Count; i++)
                    // ...............................End BarWgt
                }								///... Real OPC level tasks end


                else if (m_ClientUsed == "MODBUS")
                {
                    // ModbusUpdateWidget carries out the whole widget pass for this client. Its
                    // exceptions fall into the same empty outer catch. For any m_ClientUsed value
                    // other than the two tested, no widget is updated, but the timer keeps
                    // ticking.
                    ModbusUpdateWidget();
                }
            }
            catch
            {
            }

            // This line runs after the outer catch, so a pass that fails part-way still restarts
            // the timer. An id that keeps failing stops only its own widget's update, and the
            // other widgets are still refreshed on every tick.
            widgetUpdateTimer.Enabled = true;
        }
    }
}
