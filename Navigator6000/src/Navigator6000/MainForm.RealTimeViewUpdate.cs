/*
 * Refreshes the real-time view on each tick of viewWidgetUpdatetimer. The timer is switched off,
 * the widgets are redrawn from the values held in m_OpcRealTimeViewServers, and the timer is
 * switched back on. When m_ClientUsed is "NORDY", eight widget collections are walked in a fixed
 * order: small and large thermometers, digital readouts, double displays and bars. When it is
 * "MODBUS", the whole refresh goes to ModbusUpdateRealtimeViewWidget, and any other value
 * refreshes nothing. Each activated widget resolves dot-separated index ids into a server, an item
 * and optionally a child, and accepts a value only when the rebuilt path text equals the name
 * stored with the widget; that number then drives the display, the alarm state, an optional scale
 * range and the widget's extra text labels, with the locals mm, gg and ss overwritten by every
 * lookup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs synchronously on each tick and returns nothing; its result is the changed state of
        /// the widget controls. Every exception ends in a catch block, so none reaches the timer,
        /// and control always reaches the final line that re-enables the timer.
        /// </summary>
        private void viewWidgetUpdatetimer_Tick(object sender, System.EventArgs e)
        {
        // Switching the timer off first means no further tick is raised while this long pass runs,
        // so two refreshes cannot overlap or queue up. The interval restarts only when the last
        // line switches the timer back on.
        viewWidgetUpdatetimer.Enabled = false;
        // An exception while one widget is read ends the refresh of that widget only, and the pass
        // goes on with the next widget. The most likely cause is a malformed id that int.Parse rejects, or an index
        // outside the server, item or child lists. The next tick starts again from the first
        // widget.
        try
        {
        // i indexes the current widget collection and is reused by all eight loops in turn.
        int i;
        // mm, gg and ss hold the server, item and child indexes of the most recent id lookup and
        // live for the whole pass. The main-id lookup runs before the min, max and label lookups
        // reassign them, so HasAlarm still reads the main id's mm and gg.
        int mm = 0, gg = 0, ss = 0;
        // Only the "NORDY" client reads widgets from m_OpcRealTimeViewServers in this method. The
        // comparison is ordinal and case-sensitive, so "nordy" falls through to the MODBUS test
        // and then to nothing.
        if (m_ClientUsed == "NORDY")
        {
        // small thermometer
        for (i = 0; i < TheSmallThermometerViewWidgets.Count; i++)
        {
        // The cast sits outside the per-widget try. An entry of another type therefore throws
        // InvalidCastException into the outer catch, which ends the pass for every remaining
        // widget and collection on this tick.
        SmallThermometerWgt stw = (SmallThermometerWgt)TheSmallThermometerViewWidgets[i];
        try
        {
        // A deactivated widget gets no value, range or label update; its controls keep whatever
        // they last showed.
        if (stw.IsActivated)
        {
        // Thermometer_S is read once into thermo, and the id, name, setpoints, alarm mode and
        // range ids below all come from this one read.
        SmallThermometerWgt.Thermometer_struct thermo = stw.Thermometer_S;
        // An empty id skips only the main value and alarm steps. The range block and the text
        // labels further down sit outside this test and still run.
        if (thermo.id != "")
        {
        string itemvalue = "";
        // The id is a list of indexes separated by dots: "2.5" selects OpcItem[5] of server 2, and
        // "2.5.1" selects that item's ChildrenItems[1]. An id with a single part makes idarray[1]
        // throw, which drops this widget into its per-widget catch.
        string[] idarray = thermo.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        // combA stays false unless a child item with a non-null value is found. Only then is
        // IsCombA consulted, so a two-part id can never use the internal alarm.
        bool combA = false;
        // Exactly two parts address an item. Three or more address a child, and any parts after
        // the third are ignored.
        if (idarray.Length == 2)
        {
        // The path text is rebuilt from the live entry and compared with the name saved with the
        // widget, so the indexes are used only while they still point at the same item. For appID
        // "A", Description "Plant" and Alliance "T1" the text is A [Plant]\T1. On a mismatch
        // itemvalue stays empty.
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == thermo.name)
        {
        // A null Value also leaves itemvalue empty, which the parse below turns into "no update".
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        // A child path is the item path, a backslash and the child's Alliance, for example A
        // [Plant]\T1\Hi. ChildrenItems entries are cast to OPC_ChildItem.ChildItm, and an entry of
        // another type throws into the per-widget catch.
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == thermo.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        // IsCombA is asked only after a child value has been read, and its result decides below
        // whether HasAlarm drives the alarm label.
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // An empty or non-numeric itemvalue makes Double.Parse throw here. The empty catch then
        // leaves the thermometer and its alarm label showing their previous state, while the range
        // and label steps after this block still run.
        try
        {
        // Value.ToString() and Double.Parse both use the current culture, so a numeric Value
        // converts back to the same number.
        double valuedouble = Double.Parse(itemvalue);
        // A reading at or below OverRangeVal is not drawn as a number. The pointer is pushed 10
        // below the scale minimum, to -10 on a scale starting at 0, and the alarm label is hidden
        // whatever the setpoints say.
        if (valuedouble <= OverRangeVal)
        {
        stw.chanthermometer.Value = stw.chanthermometer.ScaleRange.Min - 10;
        stw.alarmLabel.Visible = false;
        }
        else
        {
        // Any value above OverRangeVal is written unchanged, even when it lies outside the scale
        // range.
        stw.chanthermometer.Value = valuedouble;
        // With useInternalAlarm off, the widget's own setpoints decide and both tests are strict.
        // With HAlarmSP 80 and LAlarmSP 20, a value of 80 or 20 hides the label, while 80.1 or
        // 19.9 shows it.
        if (!thermo.useInternalAlarm)
        {
        if (valuedouble > thermo.HAlarmSP || valuedouble < thermo.LAlarmSP)
        {
        stw.alarmLabel.Visible = true;
        }
        else
        {
        stw.alarmLabel.Visible = false;
        }
        }
        else
        {
        // In internal-alarm mode the label is changed only when combA is true. Otherwise its
        // visibility stays as it was after the previous tick.
        if (combA)
        {

        // HasAlarm receives the server and item indexes and the value, but not the child index ss.
        if (HasAlarm(m_OpcRealTimeViewServers,mm, gg, valuedouble))
        {
        stw.alarmLabel.Visible = true;
        }
        else
        {
        stw.alarmLabel.Visible = false;
        }
        }
        }
        }
        }
        catch { }
        }

        // With useOPCItem set, the scale range is taken from two more items, looked up in the same
        // way as the main id. An empty or malformed minId or maxId throws outside the inner try
        // blocks, so it also skips this widget's text labels.
        if (thermo.useOPCItem)
        {
        string itemvalue = "";
        // minId and minName locate the item whose value becomes the scale minimum; mm, gg and ss
        // are overwritten here.
        string[] idarray = thermo.minId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == thermo.minName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);

        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == thermo.minName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }

        }
        }
        // If the minimum cannot be parsed, the scale keeps its old Min, and the maximum below is
        // still applied.
        try
        {
        double mindouble = Double.Parse(itemvalue);
        // Min is written only when it actually changes, so a steady value leaves the scale
        // untouched.
        if (stw.chanthermometer.ScaleRange.Min != mindouble)
        {
        stw.chanthermometer.ScaleRange.Min = mindouble;
        }

        }
        catch { }
        // itemvalue is cleared before the maximum lookup so that a failed match cannot reuse the
        // minimum's text as the maximum.
        itemvalue = "";
        // maxId and maxName are resolved the same way as minId and minName.
        idarray = thermo.maxId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == thermo.maxName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);

        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == thermo.maxName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }

        }
        }
        // A failed maximum parse leaves the span as it was.
        try
        {
        double maxdouble = Double.Parse(itemvalue);
        // The maximum is applied by setting Span to the maximum minus the current Min, which is
        // why Min is updated first. A minimum of 10 and a maximum of 110 give a Span of 100. If
        // the minimum failed to parse, Span is measured from the old Min.
        if (stw.chanthermometer.ScaleRange.Max != maxdouble)
        {
        stw.chanthermometer.ScaleRange.Span = maxdouble - stw.chanthermometer.ScaleRange.Min;
        }

        }
        catch { }
        }
        // Each widget carries an array of extra text labels, each bound to its own id and name.
        // Null slots and labels with an empty m_Id are skipped. An exception in one label's lookup
        // leaves the rest of this widget's labels unrefreshed until the next tick.
        for (int m = 0; m < stw.Labels.Length; m++)
        {
        if (stw.Labels[m] != null)
        {
        if (stw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        // The label uses the same id format and name check as the main value. On a mismatch or a
        // null Value, textvalue stays empty.
        string[] idarray = stw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == stw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == stw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // Numeric text is formatted with the label's own precision, and text that is not numeric
        // is shown exactly as read.
        try
        {
        double amdouble = Double.Parse(textvalue);
        // At or below OverRangeVal, the label shows its overangeMsg in place of the number.
        if (amdouble <= OverRangeVal)
        {
        // GetResonableSize runs only when the text is about to change, so a steady value does not
        // resize the label on every tick. The size is worked out from the new text and the label's
        // font before the text is assigned.
        if (stw.Labels[m].label.Text != stw.Labels[m].overangeMsg)
        {
        stw.Labels[m].Size = GetResonableSize(stw.Labels[m].overangeMsg, stw.Labels[m].label.Font);
        }
        stw.Labels[m].label.Text = stw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = stw.Labels[m].m_Precision;
        // m_Precision becomes an F format string; precision 2 turns 3.14159 into "3.14".
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (stw.Labels[m].label.Text != tempstring)
        {
        stw.Labels[m].Size = GetResonableSize(tempstring, stw.Labels[m].label.Font);
        }
        stw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text that does not parse, including the empty string left by a failed match or a null
        // value, is shown as it is. A label whose stored name no longer matches its item therefore
        // goes blank.
        if (stw.Labels[m].label.Text != textvalue)
        {
        stw.Labels[m].Size = GetResonableSize(textvalue, stw.Labels[m].label.Font);
        }
        stw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // large thermometer
        for (i = 0; i < TheThermometerViewWidgets.Count; i++)
        {
        // Large thermometers go through the same three steps as the small ones: main value and
        // alarm label, then the optional range from minId and maxId, then the text labels. This
        // cast also sits outside the per-widget try.
        LargeThermometerWidget ltw = (LargeThermometerWidget)TheThermometerViewWidgets[i];
        try
        {
        if (ltw.IsActivated)
        {
        LargeThermometerWidget.Thermometer_struct thermo = ltw.Thermometer_S;
        if (thermo.id != "")
        {
        string itemvalue = "";
        // The id has the same server.item or server.item.child form used for the small
        // thermometers.
        string[] idarray = thermo.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        // combA is reset for each widget so that a previous widget's result cannot carry over.
        bool combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == thermo.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        // A child value is accepted only when the server, item and child Alliance all match the
        // stored name.
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == thermo.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // A failed match leaves itemvalue empty, so this parse throws and the thermometer keeps
        // its last value and alarm state.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        if (valuedouble <= OverRangeVal)
        {
        // A reading at or below OverRangeVal drops the pointer 10 below the scale minimum and
        // hides the alarm.
        ltw.chanthermometer.Value = ltw.chanthermometer.ScaleRange.Min - 10;
        ltw.alarmLabel.Visible = false;
        }
        else
        {
        ltw.chanthermometer.Value = valuedouble;
        // With fixed setpoints the alarm shows only when the value is strictly above HAlarmSP or
        // strictly below LAlarmSP.
        if (!thermo.useInternalAlarm)
        {
        if (valuedouble > thermo.HAlarmSP || valuedouble < thermo.LAlarmSP)
        {
        ltw.alarmLabel.Visible = true;
        }
        else
        {
        ltw.alarmLabel.Visible = false;
        }
        }
        else
        {
        // When combA is false, the alarm label keeps the visibility it had before.
        if (combA)
        {

        // HasAlarm reads mm and gg, which still hold the main id's indexes at this point.
        if (HasAlarm(m_OpcRealTimeViewServers, mm, gg, valuedouble))
        {
        ltw.alarmLabel.Visible = true;
        }
        else
        {
        ltw.alarmLabel.Visible = false;
        }
        }
        }
        }
        }
        catch { }
        }
        // The range block runs whether or not the main id is set, but only for activated widgets.
        if (thermo.useOPCItem)
        {
        string itemvalue = "";
        string[] idarray = thermo.minId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == thermo.minName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == thermo.minName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // A minimum that does not parse keeps the old Min.
        try
        {
        double mindouble = Double.Parse(itemvalue);
        if (ltw.chanthermometer.ScaleRange.Min != mindouble)
        {
        ltw.chanthermometer.ScaleRange.Min = mindouble;
        }

        }
        catch { }
        // Clearing itemvalue keeps a failed maximum lookup from reusing the minimum's text.
        itemvalue = "";
        idarray = thermo.maxId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == thermo.maxName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == thermo.maxName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // A maximum that does not parse leaves Span unchanged.
        try
        {
        double maxdouble = Double.Parse(itemvalue);
        if (ltw.chanthermometer.ScaleRange.Max != maxdouble)
        {
        // Span is measured from the Min set just above; a maximum of 50 with a minimum of -10
        // gives a Span of 60.
        ltw.chanthermometer.ScaleRange.Span = maxdouble - ltw.chanthermometer.ScaleRange.Min;
        }

        }
        catch { }
        }
        // The large thermometer's text labels are handled exactly as for the small thermometer.
        for (int m = 0; m < ltw.Labels.Length; m++)
        {
        if (ltw.Labels[m] != null)
        {
        if (ltw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        // The label's id is parsed on its own and overwrites mm, gg and ss.
        string[] idarray = ltw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == ltw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == ltw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // An empty or non-numeric textvalue falls through to the catch and is shown raw.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (ltw.Labels[m].label.Text != ltw.Labels[m].overangeMsg)
        {
        ltw.Labels[m].Size = GetResonableSize(ltw.Labels[m].overangeMsg, ltw.Labels[m].label.Font);
        }
        ltw.Labels[m].label.Text = ltw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = ltw.Labels[m].m_Precision;
        // With m_Precision 3, a value of 12.5 is shown as "12.500".
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (ltw.Labels[m].label.Text != tempstring)
        {
        ltw.Labels[m].Size = GetResonableSize(tempstring, ltw.Labels[m].label.Font);
        }
        ltw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text is resized only when it differs from what the label already shows.
        if (ltw.Labels[m].label.Text != textvalue)
        {
        ltw.Labels[m].Size = GetResonableSize(textvalue, ltw.Labels[m].label.Font);
        }
        ltw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // small digital
        for (i = 0; i < TheSmallDigitalViewWidgets.Count; i++)
        {
        // Small digital readouts add automatic precision and an overrange label that takes the
        // number's place.
        SmallDigitalWidget sdw = (SmallDigitalWidget)TheSmallDigitalViewWidgets[i];
        try
        {
        if (sdw.IsActivated)
        {
        SmallDigitalWidget.Digital_Struct digital = sdw.Digital_S;
        if (digital.id != "")
        {
        string itemvalue = "";
        // The id is parsed the same way as for the thermometers.
        string[] idarray = digital.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        bool combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == digital.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == digital.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // Any parse failure leaves precision, readout and alarm label unchanged.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        // tempdouble is the magnitude, so -12.5 and 12.5 select the same precision.
        double tempdouble = valuedouble;
        if (valuedouble < 0)
        {
        tempdouble = 0 - valuedouble;
        }
        // With AutoPrecision on, the number of decimals shrinks as the magnitude grows, which
        // keeps about five digits on show. 3.14159 gets 4 decimals, 12.5 gets 3, 999.9 gets 2,
        // 1234 gets 1, and 10000 or more gets 0. Each bound is exclusive, so exactly 10 already
        // gets 3.
        if (sdw.AutoPrecision)
        {
        if (tempdouble < 10)
        {
        sdw.digitalAnalogWgt.Precision = 4;
        }
        else if (tempdouble < 100)
        {
        sdw.digitalAnalogWgt.Precision = 3;
        }
        else if (tempdouble < 1000)
        {
        sdw.digitalAnalogWgt.Precision = 2;
        }
        else if (tempdouble < 10000)
        {
        sdw.digitalAnalogWgt.Precision = 1;
        }
        else
        {
        sdw.digitalAnalogWgt.Precision = 0;
        }
        }
        // Precision is set before this test, so it changes even when the overrange message is
        // shown. At or below OverRangeVal the overrange label is brought to the front with the
        // widget's overangeMsg, and the alarm label is hidden.
        if (valuedouble <= OverRangeVal)
        {
        sdw.overrangeLabel.BringToFront(); sdw.overrangeLabel.Text = digital.overangeMsg;
        sdw.alarmLabel.Visible = false;
        }
        else
        {
        // For a normal reading, the numeric control is brought back in front of the overrange
        // label; the z-order is what decides which of the two is seen.
        sdw.digitalAnalogWgt.BringToFront();

        // The numeric control's Value is written only for readings above OverRangeVal.
        sdw.digitalAnalogWgt.Value = valuedouble;
        // The same alarm rules apply as for the thermometers: strict setpoint tests, or HasAlarm
        // when internal mode is on and combA is true.
        if (!digital.useInternalAlarm)
        {
        if (valuedouble > digital.HAlarmSP || valuedouble < digital.LAlarmSP)
        {
        sdw.alarmLabel.Visible = true;
        }
        else
        {
        sdw.alarmLabel.Visible = false;
        }
        }
        else
        {
        // If combA is false, the alarm label is left as it was.
        if (combA)
        {

        if (HasAlarm(m_OpcRealTimeViewServers, mm, gg, valuedouble))
        {
        sdw.alarmLabel.Visible = true;
        }
        else
        {
        sdw.alarmLabel.Visible = false;
        }
        }
        }
        }



        }
        catch
        {
        }

        }
        // The digital readout's text labels run even when the main id is empty or its value failed
        // to parse.
        for (int m = 0; m < sdw.Labels.Length; m++)
        {
        if (sdw.Labels[m] != null)
        {
        if (sdw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        string[] idarray = sdw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == sdw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == sdw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // A numeric value is formatted with m_Precision; at or below OverRangeVal, the label's
        // overangeMsg is shown instead.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (sdw.Labels[m].label.Text != sdw.Labels[m].overangeMsg)
        {
        sdw.Labels[m].Size = GetResonableSize(sdw.Labels[m].overangeMsg, sdw.Labels[m].label.Font);
        }
        sdw.Labels[m].label.Text = sdw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = sdw.Labels[m].m_Precision;
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (sdw.Labels[m].label.Text != tempstring)
        {
        sdw.Labels[m].Size = GetResonableSize(tempstring, sdw.Labels[m].label.Font);
        }
        sdw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text that does not parse is shown raw, and the label is resized only if the text
        // changes.
        if (sdw.Labels[m].label.Text != textvalue)
        {
        sdw.Labels[m].Size = GetResonableSize(textvalue, sdw.Labels[m].label.Font);
        }
        sdw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // large digital
        for (i = 0; i < TheDigitalViewWidgets.Count; i++)
        {
        // Large digital readouts repeat the small digital steps on ldw; only the widget type
        // differs.
        LargeDigitalWidget ldw = (LargeDigitalWidget)TheDigitalViewWidgets[i];
        try
        {
        if (ldw.IsActivated)
        {
        LargeDigitalWidget.Digital_Struct digital = ldw.Digital_S;
        if (digital.id != "")
        {
        string itemvalue = "";
        string[] idarray = digital.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        // combA starts false for each widget and becomes true only through IsCombA on a matched
        // child value.
        bool combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == digital.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == digital.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // An empty or non-numeric value throws here, and the empty catch leaves precision, readout
        // and alarm untouched.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        double tempdouble = valuedouble;
        if (valuedouble < 0)
        {
        tempdouble = 0 - valuedouble;
        }
        // The same five precision bands apply as on the small readout: below 10, 100, 1000 and
        // 10000 give 4, 3, 2 and 1 decimals, and anything larger gives 0.
        if (ldw.AutoPrecision)
        {
        if (tempdouble < 10)
        {
        ldw.digitalAnalogWgt.Precision = 4 ;
        }
        else if (tempdouble < 100)
        {
        ldw.digitalAnalogWgt.Precision = 3 ;
        }
        else if (tempdouble < 1000)
        {
        ldw.digitalAnalogWgt.Precision = 2;
        }
        else if (tempdouble < 10000)
        {
        ldw.digitalAnalogWgt.Precision = 1;
        }
        else
        {
        ldw.digitalAnalogWgt.Precision = 0;
        }
        }
        // On overrange, the message label goes to the front and the alarm is hidden, while the
        // numeric control keeps whatever value it last had.
        if (valuedouble <= OverRangeVal)
        {
        ldw.overrangeLabel.BringToFront();ldw.overrangeLabel.Text = digital.overangeMsg;ldw.alarmLabel.Visible = false;

        }
        else
        {
        // The numeric control comes back to the front only when a normal reading arrives.
        ldw.digitalAnalogWgt.BringToFront();

        ldw.digitalAnalogWgt.Value = valuedouble;
        if (!digital.useInternalAlarm)
        {
        if (valuedouble > digital.HAlarmSP || valuedouble < digital.LAlarmSP)
        {
        ldw.alarmLabel.Visible = true;
        }
        else
        {
        ldw.alarmLabel.Visible = false;
        }
        }
        else
        {

        // When combA is false, the alarm label keeps its previous visibility.
        if (combA)
        {

        if (HasAlarm(m_OpcRealTimeViewServers, mm, gg, valuedouble))
        {
        ldw.alarmLabel.Visible = true;
        }
        else
        {
        ldw.alarmLabel.Visible = false;
        }
        }
        }
        }
        }
        catch
        {

        }



        }
        // The large digital readout's text labels use the same lookup and formatting as every
        // other label array.
        for (int m = 0; m < ldw.Labels.Length; m++)
        {
        if (ldw.Labels[m] != null)
        {
        if (ldw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        string[] idarray = ldw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == ldw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == ldw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // The F format with m_Precision decimals is applied only to text that parses as a number.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (ldw.Labels[m].label.Text != ldw.Labels[m].overangeMsg)
        {
        ldw.Labels[m].Size = GetResonableSize(ldw.Labels[m].overangeMsg, ldw.Labels[m].label.Font);
        }
        ldw.Labels[m].label.Text = ldw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = ldw.Labels[m].m_Precision;
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (ldw.Labels[m].label.Text != tempstring)
        {
        ldw.Labels[m].Size = GetResonableSize(tempstring, ldw.Labels[m].label.Font);
        }
        ldw.Labels[m].label.Text = tempstring;
        }

        }
        catch
        {
        // A blank or non-numeric text replaces the label's contents unchanged.
        if (ldw.Labels[m].label.Text != textvalue)
        {
        ldw.Labels[m].Size = GetResonableSize(textvalue, ldw.Labels[m].label.Font);
        }
        ldw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // small double
        for (i = 0; i < TheSmallDoubleViewWidgets.Count; i++)
        {
        // combA is declared per loop pass and assigned right after the id is parsed, before any
        // read of it, inside the same block.
        bool combA;
        // The small double display uses displayDoubleCtl and sets precision through
        // TextFormatting. Unlike the digital readouts, it rounds the value before comparing it.
        SmallDisplayDoubleWidget sdw = (SmallDisplayDoubleWidget)TheSmallDoubleViewWidgets[i];
        try
        {
        if (sdw.IsActivated)
        {
        SmallDisplayDoubleWidget.Digital_Struct digital = sdw.Digital_S;
        if (digital.id != "")
        {
        string itemvalue = "";
        string[] idarray = digital.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        // combA is reset to false before the lookup decides whether IsCombA is asked.
        combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == digital.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == digital.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // A parse failure leaves the display's precision, value and alarm label as they were.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        double tempdouble = valuedouble;
        if (valuedouble < 0)
        {
        tempdouble = 0 - valuedouble;
        }
        // The precision bands match the digital readouts: magnitudes below 10, 100, 1000 and 10000
        // give 4 to 1 decimals, and larger magnitudes give 0.
        if (sdw.AutoPrecision)
        {
        if (tempdouble < 10)
        {
        sdw.displayDoubleCtl.TextFormatting.Precision = 4;
        }
        else if (tempdouble < 100)
        {
        sdw.displayDoubleCtl.TextFormatting.Precision = 3;
        }
        else if (tempdouble < 1000)
        {
        sdw.displayDoubleCtl.TextFormatting.Precision = 2;
        }
        else if (tempdouble < 10000)
        {
        sdw.displayDoubleCtl.TextFormatting.Precision = 1;
        }
        else
        {
        sdw.displayDoubleCtl.TextFormatting.Precision = 0;
        }
        }
        // first truncate the value using for data comparison
        string tempstring;
        // F formatting rounds to the chosen decimals, and parsing the text back makes the rounded
        // number the one that is shown and compared. With precision 2, 79.996 becomes 80.00, so
        // with HAlarmSP 80 the strict test 80 > 80 raises no alarm. The overrange test also sees
        // the rounded value.
        tempstring = valuedouble.ToString("F"+ sdw.displayDoubleCtl.TextFormatting.Precision.ToString());
        valuedouble = Double.Parse(tempstring);

        // The overrange label and message are used exactly as on the digital readouts.
        if (valuedouble <= OverRangeVal)
        {
        sdw.overrangeLabel.BringToFront(); sdw.overrangeLabel.Text = digital.overangeMsg; sdw.alarmLabel.Visible = false;
        }
        else
        {
        // The rounded value is written, so the display and the alarm test agree.
        sdw.displayDoubleCtl.BringToFront(); 
        sdw.displayDoubleCtl.Value = valuedouble;
        if (!digital.useInternalAlarm)
        {
        if (valuedouble > digital.HAlarmSP || valuedouble < digital.LAlarmSP)
        {
        sdw.alarmLabel.Visible = true;
        }
        else
        {
        sdw.alarmLabel.Visible = false;
        }
        }
        else
        {
        // HasAlarm is given the rounded value, and it is consulted only when combA is true.
        if (combA)
        {

        if (HasAlarm(m_OpcRealTimeViewServers, mm, gg, valuedouble))
        {
        sdw.alarmLabel.Visible = true;
        }
        else
        {
        sdw.alarmLabel.Visible = false;
        }
        }
        }
        }
        }
        catch
        {
        }
        }
        // The small double display's text labels follow the same lookup and formatting rules as
        // the other widgets.
        for (int m = 0; m < sdw.Labels.Length; m++)
        {
        if (sdw.Labels[m] != null)
        {
        if (sdw.Labels[m] != null)
        {
        if (sdw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        string[] idarray = sdw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == sdw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == sdw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // Numeric text is formatted with m_Precision; values at or below OverRangeVal show the
        // overangeMsg.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (sdw.Labels[m].label.Text != sdw.Labels[m].overangeMsg)
        {
        sdw.Labels[m].Size = GetResonableSize(sdw.Labels[m].overangeMsg, sdw.Labels[m].label.Font);
        }
        sdw.Labels[m].label.Text = sdw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = sdw.Labels[m].m_Precision;
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (sdw.Labels[m].label.Text != tempstring)
        {
        sdw.Labels[m].Size = GetResonableSize(tempstring, sdw.Labels[m].label.Font);
        }
        sdw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text that does not parse, including empty text, is shown raw.
        if (sdw.Labels[m].label.Text != textvalue)
        {
        sdw.Labels[m].Size = GetResonableSize(textvalue, sdw.Labels[m].label.Font);
        }
        sdw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // large double
        for (i = 0; i < TheDoubleViewWidgets.Count; i++)
        {
        // combA is declared per loop pass, as in the small double display.
        bool combA;
        // Large double displays repeat the small double steps on ldw, including the rounding round
        // trip.
        LargeDisplayDoubleWidget ldw = (LargeDisplayDoubleWidget)TheDoubleViewWidgets[i];
        try
        {
        if (ldw.IsActivated)
        {
        LargeDisplayDoubleWidget.Digital_Struct digital = ldw.Digital_S;
        if (digital.id != "")
        {
        string itemvalue = "";
        string[] idarray = digital.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == digital.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == digital.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // Any parse failure leaves the display and alarm as they were.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        double tempdouble = valuedouble;
        if (valuedouble < 0)
        {
        tempdouble = 0 - valuedouble;
        }
        // AutoPrecision selects 4 to 0 decimals from the magnitude, the same way as the other
        // readouts.
        if (ldw.AutoPrecision)
        {
        if (tempdouble < 10)
        {
        ldw.displayDoubleCtl.TextFormatting.Precision = 4;
        }
        else if (tempdouble < 100)
        {
        ldw.displayDoubleCtl.TextFormatting.Precision = 3;
        }
        else if (tempdouble < 1000)
        {
        ldw.displayDoubleCtl.TextFormatting.Precision = 2;
        }
        else if (tempdouble < 10000)
        {
        ldw.displayDoubleCtl.TextFormatting.Precision = 1;
        }
        else ldw.displayDoubleCtl.TextFormatting.Precision = 0;
        }
        // first truncate the value using for data comparison
        string tempstring;
        // This is the same round trip as in the small double display; precision 0 turns 1234.6
        // into 1235 before the overrange and alarm tests.
        tempstring = valuedouble.ToString("F" + ldw.displayDoubleCtl.TextFormatting.Precision.ToString());
        valuedouble = Double.Parse(tempstring);

        // At or below OverRangeVal, the overrange message is brought to the front and the alarm is
        // hidden.
        if (valuedouble <= OverRangeVal)
        {
        ldw.overrangeLabel.BringToFront();ldw.overrangeLabel.Text = digital.overangeMsg;ldw.alarmLabel.Visible = false;

        }
        else
        {
        // Normal readings put displayDoubleCtl back in front and write the rounded value.
        ldw.displayDoubleCtl.BringToFront(); 
        ldw.displayDoubleCtl.Value = valuedouble;
        if (!digital.useInternalAlarm)
        {
        if (valuedouble > digital.HAlarmSP || valuedouble < digital.LAlarmSP)
        {
        ldw.alarmLabel.Visible = true;
        }
        else
        {
        ldw.alarmLabel.Visible = false;
        }
        }
        else
        {
        // When combA is false, the alarm label is left as it was.
        if (combA)
        {

        if (HasAlarm(m_OpcRealTimeViewServers, mm, gg, valuedouble))
        {
        ldw.alarmLabel.Visible = true;
        }
        else
        {
        ldw.alarmLabel.Visible = false;
        }
        }
        }
        }
        }
        catch
        {

        }

        }
        // The large double display's text labels use the common label logic.
        for (int m = 0; m < ldw.Labels.Length; m++)
        {
        if (ldw.Labels[m] != null)
        {
        if (ldw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        string[] idarray = ldw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == ldw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == ldw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // Numeric text takes m_Precision decimals or the overangeMsg.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (ldw.Labels[m].label.Text != ldw.Labels[m].overangeMsg)
        {
        ldw.Labels[m].Size = GetResonableSize(ldw.Labels[m].overangeMsg, ldw.Labels[m].label.Font);
        }
        ldw.Labels[m].label.Text = ldw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = ldw.Labels[m].m_Precision;
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (ldw.Labels[m].label.Text != tempstring)
        {
        ldw.Labels[m].Size = GetResonableSize(tempstring, ldw.Labels[m].label.Font);
        }
        ldw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text that does not parse is shown raw.
        if (ldw.Labels[m].label.Text != textvalue)
        {
        ldw.Labels[m].Size = GetResonableSize(textvalue, ldw.Labels[m].label.Font);
        }
        ldw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // small bar
        for (i = 0; i < TheSmallBarViewWidgets.Count; i++)
        {
        // Bars show the value with a pointer and, in internal-alarm mode, move the bounds of three
        // color sections on the scale; these widgets have no alarm label.
        SmallBarWidget sbw = (SmallBarWidget)TheSmallBarViewWidgets[i];
        try
        {
        if (sbw.IsActivated)
        {
        SmallBarWidget.Bar_struct bar = sbw.Bar_S;
        if (bar.id != "")
        {
        string itemvalue = "";
        string[] idarray = bar.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        // combA becomes true only for a matched child value, and it gates the GetHighLowAlarmSP
        // call below.
        bool combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == bar.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == bar.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // A failed parse skips both the pointer and the color-section update.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        // At or below OverRangeVal, the pointer goes 10 below the scale minimum; bars show no
        // overrange message.
        if (valuedouble <= OverRangeVal)
        {
        sbw.gaugeLinear.Pointers[0].Value = sbw.gaugeLinear.ScaleRange.Min - 10;
        }
        else
        {
        sbw.gaugeLinear.Pointers[0].Value = valuedouble;
        }
        // In internal-alarm mode, the section bounds follow the alarm setpoint and the nominal
        // value.
        if (bar.useInternalAlarm)
        {
        // These starting values are compared after the call. If GetHighLowAlarmSP is not called
        // because combA is false, or if it leaves a value equal to its start, the matching scale
        // bound is used instead.
        double nominal = -999998;
        double alarmSP = 999998;
        if (combA)
        {
        // GetHighLowAlarmSP fills nominal and alarmSP from server mm and item gg; the child index
        // is not passed.
        GetHighLowAlarmSP(m_OpcRealTimeViewServers, mm, gg, out nominal, out alarmSP);
        }
        // When nominal is unset it falls back to ScaleRange.Max. With a 0 to 100 scale and no
        // combA, section 1 spans the whole scale.
        if (nominal == -999998)
        {
        nominal = sbw.gaugeLinear.ScaleRange.Max;
        }
        // When alarmSP is unset it falls back to ScaleRange.Min.
        if (alarmSP == 999998 )
        {
        alarmSP = sbw.gaugeLinear.ScaleRange.Min;
        }

        // Section 0 runs up to alarmSP, section 1 runs from alarmSP to nominal, and section 2
        // starts at nominal; the shared bounds keep the sections joined. Because this runs before
        // the range block below, a new range read on this tick affects these fallbacks only on the
        // next tick.
        sbw.gaugeLinear.ColorSections[0].Stop = alarmSP;
        sbw.gaugeLinear.ColorSections[1].Start = alarmSP;
        sbw.gaugeLinear.ColorSections[1].Stop = nominal;
        sbw.gaugeLinear.ColorSections[2].Start = nominal;
        }

        }
        catch { }
        }
        // For bars, the range from OPC items also moves the outer section bounds: the minimum
        // becomes the start of section 0 and the maximum the stop of section 2.
        if (bar.useOPCItem)
        {
        string itemvalue = "";
        string[] idarray = bar.minId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == bar.minName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == bar.minName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // A minimum that does not parse changes neither section 0 nor the scale.
        try
        {
        double mindouble = Double.Parse(itemvalue);
        // Section 0's start is set on every tick, even when Min is unchanged.
        sbw.gaugeLinear.ColorSections[0].Start = mindouble;
        if (sbw.gaugeLinear.ScaleRange.Min != mindouble)
        {
        sbw.gaugeLinear.ScaleRange.Min = mindouble;
        }

        }
        catch { }
        // itemvalue is cleared so that a failed maximum lookup cannot reuse the minimum's text.
        itemvalue = "";
        idarray = bar.maxId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == bar.maxName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == bar.maxName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // A maximum that does not parse leaves section 2 and the span unchanged.
        try
        {
        double maxdouble = Double.Parse(itemvalue);
        // Section 2's stop is set on every tick, even when Max is unchanged.
        sbw.gaugeLinear.ColorSections[2].Stop = maxdouble;
        if (sbw.gaugeLinear.ScaleRange.Max != maxdouble)
        {
        // Span is measured from the current Min; a minimum of 0 and a maximum of 200 give a Span
        // of 200.
        sbw.gaugeLinear.ScaleRange.Span = maxdouble - sbw.gaugeLinear.ScaleRange.Min;
        }

        }
        catch { }
        }
        // A null slot or an empty m_Id is skipped in one combined test, followed by the same
        // lookup and formatting used for every other label array.
        for (int m = 0; m < sbw.Labels.Length; m++)
        {
        if (sbw.Labels[m] != null && sbw.Labels[m].m_Id != "")
        {
        {
        string textvalue = "";
        string[] idarray = sbw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == sbw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == sbw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // Numeric text gets m_Precision decimals, and values at or below OverRangeVal show the
        // overangeMsg.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (sbw.Labels[m].label.Text != sbw.Labels[m].overangeMsg)
        {
        sbw.Labels[m].Size = GetResonableSize(sbw.Labels[m].overangeMsg, sbw.Labels[m].label.Font);
        }
        sbw.Labels[m].label.Text = sbw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = sbw.Labels[m].m_Precision;
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (sbw.Labels[m].label.Text != tempstring)
        {
        sbw.Labels[m].Size = GetResonableSize(tempstring, sbw.Labels[m].label.Font);
        }
        sbw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text that does not parse is shown raw, and the label is resized only when the text
        // changes.
        if (sbw.Labels[m].label.Text != textvalue)
        {
        sbw.Labels[m].Size = GetResonableSize(textvalue, sbw.Labels[m].label.Font);
        }
        sbw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        // large bar
        for (i = 0; i < TheBarViewWidgets.Count; i++)
        {
        // Large bars repeat the small bar steps on lbw: pointer, internal-alarm sections, optional
        // range and text labels.
        LargeBarWiget lbw = (LargeBarWiget)TheBarViewWidgets[i];
        try
        {
        if (lbw.IsActivated)
        {
        LargeBarWiget.Bar_struct bar = lbw.Bar_S;
        if (bar.id != "")
        {
        string itemvalue = "";
        string[] idarray = bar.id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        bool combA = false;
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == bar.name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == bar.name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        combA = IsCombA(m_OpcRealTimeViewServers, mm, gg, ss);
        }
        }
        }
        // A failed parse leaves the pointer and the sections as they were.
        try
        {
        double valuedouble = Double.Parse(itemvalue);
        // At or below OverRangeVal, the pointer sits 10 below the scale minimum.
        if (valuedouble <= OverRangeVal)
        {
        lbw.gaugeLinear.Pointers[0].Value = lbw.gaugeLinear.ScaleRange.Min - 10;
        }
        else
        {
        lbw.gaugeLinear.Pointers[0].Value = valuedouble;
        }
        // Internal-alarm mode moves the section bounds; fixed setpoints are not used for bars.
        if (bar.useInternalAlarm)
        {
        double nominal = -999998;
        double alarmSP = 999998;
        // Without combA, both values keep their starting values and fall back to the scale bounds
        // below.
        if (combA)
        {
        GetHighLowAlarmSP(m_OpcRealTimeViewServers, mm, gg, out nominal, out alarmSP);
        }
        // The fallbacks use the scale range as it was before this tick's range update.
        if (nominal == -999998)
        {
        nominal = lbw.gaugeLinear.ScaleRange.Max;
        }
        if (alarmSP == 999998 )
        {
        alarmSP = lbw.gaugeLinear.ScaleRange.Min;
        }

        // The section layout is the same as on the small bar: up to alarmSP, from alarmSP to
        // nominal, then from nominal on.
        lbw.gaugeLinear.ColorSections[0].Stop = alarmSP;
        lbw.gaugeLinear.ColorSections[1].Start = alarmSP;
        lbw.gaugeLinear.ColorSections[1].Stop = nominal;
        lbw.gaugeLinear.ColorSections[2].Start = nominal;
        }

        }
        catch { }
        }
        // The range block runs for every activated bar with useOPCItem, whether or not the main id
        // is set.
        if (bar.useOPCItem)
        {
        string itemvalue = "";
        string[] idarray = bar.minId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == bar.minName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == bar.minName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // If the minimum does not parse, Min and section 0 keep their old values.
        try
        {
        double mindouble = Double.Parse(itemvalue);
        // The minimum is also written to the start of section 0.
        lbw.gaugeLinear.ColorSections[0].Start = mindouble;
        if (lbw.gaugeLinear.ScaleRange.Min != mindouble)
        {
        lbw.gaugeLinear.ScaleRange.Min = mindouble;
        }

        }
        catch { }
        // itemvalue is cleared before the maximum lookup.
        itemvalue = "";
        idarray = bar.maxId.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == bar.maxName)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        itemvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == bar.maxName)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        itemvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // If the maximum does not parse, section 2 and Span stay unchanged.
        try
        {
        double maxdouble = Double.Parse(itemvalue);
        // The maximum is also written to the stop of section 2.
        lbw.gaugeLinear.ColorSections[2].Stop = maxdouble;
        if (lbw.gaugeLinear.ScaleRange.Max != maxdouble)
        {
        // The maximum is applied through Span, measured from the Min set above.
        lbw.gaugeLinear.ScaleRange.Span = maxdouble - lbw.gaugeLinear.ScaleRange.Min;
        }
        }
        catch { }
        }
        // The large bar's text labels follow the common label logic.
        for (int m = 0; m < lbw.Labels.Length; m++)
        {
        if (lbw.Labels[m] != null)
        {
        if (lbw.Labels[m].m_Id != "")
        {
        string textvalue = "";
        string[] idarray = lbw.Labels[m].m_Id.Split('.');
        mm = int.Parse(idarray[0]);
        gg = int.Parse(idarray[1]);
        if (idarray.Length == 2)
        {
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance) == lbw.Labels[m].m_Name)
        {
        if (m_OpcRealTimeViewServers[mm].OpcItem[gg].Value != null)
        {
        textvalue = m_OpcRealTimeViewServers[mm].OpcItem[gg].Value.ToString();
        }
        }
        }
        else
        {
        ss = int.Parse(idarray[2]);
        if ((m_OpcRealTimeViewServers[mm].appID + " [" + m_OpcRealTimeViewServers[mm].Description + "]\\" + m_OpcRealTimeViewServers[mm].OpcItem[gg].Alliance + "\\" + ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Alliance) == lbw.Labels[m].m_Name)
        {
        if (((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value != null)
        {
        textvalue = ((OPC_ChildItem.ChildItm)m_OpcRealTimeViewServers[mm].OpcItem[gg].ChildrenItems[ss]).Value.ToString();
        }
        }
        }
        // Numeric text takes m_Precision decimals, or the overangeMsg at or below OverRangeVal.
        try
        {
        double amdouble = Double.Parse(textvalue);
        if (amdouble <= OverRangeVal)
        {
        if (lbw.Labels[m].label.Text != lbw.Labels[m].overangeMsg)
        {
        lbw.Labels[m].Size = GetResonableSize(lbw.Labels[m].overangeMsg, lbw.Labels[m].label.Font);
        }
        lbw.Labels[m].label.Text = lbw.Labels[m].overangeMsg;
        }
        else
        {
        int precesion = lbw.Labels[m].m_Precision;
        string tempstring = amdouble.ToString("F" + precesion.ToString());
        if (lbw.Labels[m].label.Text != tempstring)
        {
        lbw.Labels[m].Size = GetResonableSize(tempstring, lbw.Labels[m].label.Font);
        }
        lbw.Labels[m].label.Text = tempstring;
        }
        }
        catch
        {
        // Text that does not parse, including empty text, is shown raw.
        if (lbw.Labels[m].label.Text != textvalue)
        {
        lbw.Labels[m].Size = GetResonableSize(textvalue, lbw.Labels[m].label.Font);
        }
        lbw.Labels[m].label.Text = textvalue;
        }
        }
        }
        }
        }
        }
        catch { }
        }
        }
        else if (m_ClientUsed == "MODBUS")
        {
        // Under the MODBUS client, the refresh is done entirely by ModbusUpdateRealtimeViewWidget,
        // and any exception it throws is swallowed by the outer catch.
        ModbusUpdateRealtimeViewWidget();

        }
        }
        catch
        {
        }
        // Because the outer catch swallows every exception, this line is reached after each pass,
        // failed or not, and the timer starts counting toward the next refresh again.
        viewWidgetUpdatetimer.Enabled = true;

    }
    }
}
