/*
 * Writes the gauge being edited in the widget configuration dialog to a .wgt file as XML. The save
 * handler asks the user for a path and opens a writer on it. It then picks a branch by WidgetType,
 * reads that widget's settings and builds the whole document in one string. Some settings come
 * from the widget's attribute struct and others live from its embedded control. Every branch
 * writes a Widget root holding WidgetType, a widget-specific section and a Labels list, closes the
 * writer, and only then lists the bare file name in widgetscomboBox. The widget members,
 * widgetscomboBox and m_apppath are fields shared with the other parts of this partial form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Reflection;



namespace Navigator6000
{
	public partial class WidgetConfigDlg : Form
	{
		/// <summary>
		/// Writes the gauge currently being edited to a user-chosen .wgt file as one XML document,
		/// then lists that file name in widgetscomboBox and selects it. WidgetType picks the
		/// branch, and each branch writes a different root section followed by a common Labels
		/// section.
		/// </summary>
		private void saveBtn_Click(object sender, EventArgs e)
		{
            // This starts empty and is set only after a branch has written and closed the file, so
            // it never names a file whose write threw.
            string CurWgtFileName = "";
            // Each branch assigns the XML declaration to this variable rather than appending to
            // it, so text from an earlier click never leaks into a new document.
            string xmldata = "";
            // i is reused. It indexes the label, channel and combo-box loops, and after the
            // combo-box search it also records whether a match was found.
            int i=0;
            // This holds one label's m_Index or m_Precision for the next written element only, and
            // it carries nothing from one label or branch to the next.
            int j =0;



            // A new dialog is made on each click, so the Title, Filter and InitialDirectory set
            // below apply every time and do not depend on an earlier save.
            SaveFileDialog saveFileDlg1 = new SaveFileDialog();
            // The caption is the generic "Save File", the same text the catch below uses as the
            // caption of its error box.
            saveFileDlg1.Title = "Save File";
            // The filter has a single entry, with the display text before the bar and the pattern
            // after it, so only .wgt files are listed while the user browses.
            saveFileDlg1.Filter = "WGT files (*.wgt)|*.wgt";

            // The dialog opens in the application folder, so saved widgets land next to the ones
            // widgetscomboBox already lists, unless the user browses elsewhere.
            saveFileDlg1.InitialDirectory = m_apppath;

            // Cancelling the dialog writes nothing and leaves the combo box unchanged.
            if (saveFileDlg1.ShowDialog() == DialogResult.OK)
            {
                // Any exception from here on is shown in a message box. The combo-box update
                // comes after the write in every branch, so a failed save never adds a name to the
                // list.
                try
                {
                    // Passing false for append truncates an existing file of the same name instead
                    // of appending to it. The file is created or emptied here, before the switch
                    // runs.
                    StreamWriter sw = new StreamWriter(saveFileDlg1.FileName, false);
                    // There is one attribute local per widget kind. Only the one for the current
                    // WidgetType is assigned, and each is read only inside its own case, which
                    // keeps definite assignment satisfied.
                    SmallThermometerWgt.Thermometer_struct smallThermoAttri;
                    LargeThermometerWidget.Thermometer_struct largeThermoAttri;
                    SmallDigitalWidget.Digital_Struct smallDigitalAttri;
                    LargeDigitalWidget.Digital_Struct largDigitalAttri;
                    SmallDisplayDoubleWidget.Digital_Struct smallDoubleDigitalAttri;
                    LargeDisplayDoubleWidget.Digital_Struct largeDoubleDigitalAttri;
                    SmallBarWidget.Bar_struct smallBarAttri;
                    LargeBarWiget.Bar_struct largeBarAttri;
                    TrendWidget.Trend_Struct TrendAttri;

                    // Branches 0 to 8 each build the whole document in xmldata and write it in a
                    // single Write call. Section names such as SmallThermometer and LargeBar tell
                    // the reader which tag set follows WidgetType.
                    switch (this.WidgetType)
                    {
                        // WidgetType is an int, so each case label casts a member of the Widget
                        // enum. A value that matches no case writes nothing into the file and
                        // leaves the combo box as it was.
                        case (int)WidgetConfigDlg.Widget.SmallThermometer://Small Thermometer
                            // The struct is read once before the document is built. The id, name,
                            // alarm and OPC values below come from this copy, while the range,
                            // colors and font are read straight from the control.
                            smallThermoAttri = this.m_smallthermoWidget.Thermometer_S;
                            
                            // The declaration says utf-8, which matches the StreamWriter opened
                            // without an explicit encoding, since that defaults to UTF-8.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            // Every branch uses this same Widget root, so a reader can always
                            // start at Widget and choose its path by the WidgetType value.
                            xmldata += "<Widget>";
                            // WidgetType is written first so a reader can decide which section
                            // element to expect before parsing the rest.
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // The section element repeats the widget kind by name, a second cue
                            // beside the numeric WidgetType.
                            xmldata += "<SmallThermometer>";
                            // Concatenation converts useOPCItem with its own ToString, and the
                            // result is written without escaping.
                            xmldata += "<UseOpcItem>" + smallThermoAttri.useOPCItem + "</UseOpcItem>";
                            // Min and Max come from the live Iocomp scale range, not from the
                            // attribute struct, so the file holds what the control currently
                            // shows.
                            xmldata += "<Min>" + m_smallthermoWidget.chanthermometer.ScaleRange.Min.ToString() + "</Min>";

                            // Range values use a plain ToString, so a maximum of 100 is written as
                            // "100" and not as "100.00", which is how the trend section's "F"
                            // values would look.
                            xmldata += "<Max>" + m_smallthermoWidget.chanthermometer.ScaleRange.Max.ToString() + "</Max>";

                            // Colors are stored as the 32-bit ARGB value in uppercase hex without
                            // leading zeros. Opaque red, for example, gives FFFF0000. Any color
                            // with alpha below 0x10 prints fewer than eight digits, so a reader
                            // must parse the text as a hex integer rather than by fixed width.
                            xmldata += "<TickMajorColor>" + m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color.ToArgb().ToString("X") + "</TickMajorColor>";

                            // The major tick's ForeColor is saved beside its Color, so the two can
                            // differ after a reload.
                            xmldata += "<TickMajorForeColor>" + m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor.ToArgb().ToString("X") + "</TickMajorForeColor>";

                            // Minor ticks contribute only their Color, and no minor-tick ForeColor
                            // is saved.
                            xmldata += "<TickMinorColor>" + m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color.ToArgb().ToString("X") + "</TickMinorColor>";

                            // The element is named ValueColor but its source is the pointer's
                            // ForeColor, so a loader has to map it back to Pointer.ForeColor.
                            xmldata += "<ValueColor>" + m_smallthermoWidget.chanthermometer.Pointer.ForeColor.ToArgb().ToString("X") + "</ValueColor>";

                            // FontName, FontSize and FontStyle together are what a reader needs to
                            // rebuild the control's Font. All three belong to the whole gauge
                            // control, not to its labels.
                            xmldata += "<FontName>" + m_smallthermoWidget.chanthermometer.Font.Name + "</FontName>";

                            // Font.Size is a float written with the current culture's ToString. A
                            // reader has to parse it under the same culture, because 9.75 may be
                            // written with a comma.
                            xmldata += "<FontSize>" + m_smallthermoWidget.chanthermometer.Font.Size.ToString() + "</FontSize>";

                            // Font.Style is an enum, so concatenation writes its name. Bold plus
                            // italic, for example, becomes "Bold, Italic", and a reader must parse
                            // that flag list.
                            xmldata += "<FontStyle>" + m_smallthermoWidget.chanthermometer.Font.Style + "</FontStyle>";

                            // The tag ID and name bind the gauge to its live value. MinID,
                            // MinName, MaxID and MaxName below bind the scale limits the same way.
                            xmldata += "<ID>" + smallThermoAttri.id + "</ID>";

                            // SecurityElement.Escape replaces <, >, &, the double quote and the
                            // apostrophe with XML entities, so a name such as "A&B" is written as
                            // "A&amp;B".
                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(smallThermoAttri.name) + "</Name>";

                            // The id strings are the dotted tree positions that
                            // serverTreeView_MouseUp builds. For example, "2.3" is child 3 of root
                            // 2, and "2.3.5" is leaf 5 of that child.
                            xmldata += "<MinID>" + smallThermoAttri.minId + "</MinID>";

                            // MinName holds the backslash-joined tree path chosen for the scale
                            // minimum. serverTreeView_MouseUp sets it only while the min/max box
                            // is checked.
                            xmldata += "<MinName>" + System.Security.SecurityElement.Escape(smallThermoAttri.minName) + "</MinName>";

                            // MaxID and MaxName pair with MinID and MinName, and they are written
                            // whether or not a maximum tag was ever bound.
                            xmldata += "<MaxID>" + smallThermoAttri.maxId + "</MaxID>";

                            xmldata += "<MaxName>" + System.Security.SecurityElement.Escape(smallThermoAttri.maxName) + "</MaxName>";

                            // Boolean members are concatenated directly and so appear as "True" or
                            // "False".
                            xmldata += "<UseInternalAlarm>" + smallThermoAttri.useInternalAlarm + "</UseInternalAlarm>";

                            // Set points use a plain ToString of the struct values, so their
                            // decimal separator follows the current culture, as FontSize does.
                            xmldata += "<HAlarmSP>" + smallThermoAttri.HAlarmSP.ToString() + "</HAlarmSP>";

                            // okBtn_Click checks set-point order only for the large bar and the
                            // trend, and saving does not call it, so these two values are written
                            // as held.
                            xmldata += "<LAlarmSP>" + smallThermoAttri.LAlarmSP.ToString() + "</LAlarmSP>";

                            // Activate is read from the widget itself, not from the attribute
                            // struct.
                            xmldata += "<Activate>" + m_smallthermoWidget.IsActivated + "</Activate>";

                            // The widget section closes before Labels opens, so Labels is a
                            // sibling of the section under Widget and not a child of it.
                            xmldata += "</SmallThermometer>";

                            ////save label 
                            xmldata += "<Labels>";
                            // The Labels array can contain null slots, and those are skipped.
                            // Because of that, a label's position in the file does not match its
                            // slot, and LabelIndex carries the slot number instead.
                            for (i = 0; i < m_smallthermoWidget.Labels.Length; i++ )
                            {
                                if (m_smallthermoWidget.Labels[i] != null)
                                {
                                    // With slots 0 and 2 filled in a four-slot array, two Label
                                    // elements are written, and the second one carries slot 2's
                                    // data.
                                    xmldata += "<Label>";
                                    // m_Index and m_Precision go through the int j before
                                    // ToString, so they are written as plain integers.
                                    j = m_smallthermoWidget.Labels[i].m_Index;
                                    // LabelIndex is taken from the label's own m_Index and not
                                    // from the loop counter i.
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    // The label color uses the same hex ARGB form as the gauge
                                    // colors above.
                                    xmldata += "<ForeColor>" + m_smallthermoWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    // Location, Width and Height are the label container's own
                                    // geometry, while color, font and text come from its inner
                                    // label control.
                                    xmldata += "<LocationX>" + m_smallthermoWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    // The coordinates are whole numbers from the label's Location,
                                    // written with a plain ToString.
                                    xmldata += "<LocationY>" + m_smallthermoWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    // The label font is saved on its own, apart from the gauge
                                    // font written in the section above.
                                    xmldata += "<FontName>" + m_smallthermoWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_smallthermoWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_smallthermoWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    // m_Name is the tree path that serverTreeView_MouseUp also
                                    // shows in labelNametextBox when it binds a data point to this
                                    // label.
                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_smallthermoWidget.Labels[i].m_Name) + "</Name>";

                                    // m_Id has the same dotted form as the gauge ID, such as
                                    // "2.3.5".
                                    xmldata += "<ID>" + m_smallthermoWidget.Labels[i].m_Id + "</ID>";

                                    j = m_smallthermoWidget.Labels[i].m_Precision;
                                    // Precision is written from j, which was just reassigned from
                                    // m_Precision.
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    // Label text is escaped for XML, while names and IDs are
                                    // inserted exactly as they stand.
                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_smallthermoWidget.Labels[i].label.Text) + "</Text>";

                                    // Width and Height complete the label's geometry alongside
                                    // LocationX and LocationY.
                                    xmldata += "<Width>" + m_smallthermoWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_smallthermoWidget.Labels[i].Height.ToString() + "</Height>";

                                    // Each label keeps its own over-range message, separate from
                                    // the gauge-level one.
                                    xmldata += "<OverRange>" + m_smallthermoWidget.Labels[i].overangeMsg + "</OverRange>";

                                    // Each Label element is closed before the loop moves on, so
                                    // one label's data never spans two iterations.
                                    xmldata += "</Label>";
                                }
                            }
                           
                            // Labels is written even when every slot is null, which gives an empty
                            // Labels element.
                            xmldata += "</Labels>";
                            // Closing Widget ends the single root element of the document.
                            xmldata += "</Widget>";

                            // The whole document goes out in this one Write, and Close flushes it
                            // to disk.
                            sw.Write(xmldata);
                            // Once closed, the writer cannot be used again. Each branch closes it
                            // exactly once, before the combo-box update.
                            sw.Close();

                            // Only the part after the last folder separator is kept, so the combo box
                            // shows bare file names such as "tank1.wgt". If there is no separator,
                            // LastIndexOf returns -1 and the whole string is kept.
                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            // This is a linear search with exact, case-sensitive string equality.
                            // When nothing matches, the loop leaves i equal to Items.Count, which
                            // the next test relies on.
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                // Items added by this handler are strings, so ToString returns the
                                // text itself for the comparison.
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            // Adding only when absent keeps a name saved twice from appearing
                            // twice in the list.
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // Setting SelectedItem can raise the combo box's selection-changed
                            // handlers, just as a user choice would.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            // Leaving the switch here skips the other branches, and nothing else
                            // runs inside the try after the switch.
                            break;
                        // This branch matches case 0 apart from the root element name and the
                        // widget instance, so the two formats must change together.
                        case (int)WidgetConfigDlg.Widget.LargeThermometer://large thermometer
                            // This is the same attribute snapshot as in the small branch, taken
                            // from m_thermoWidget.
                            largeThermoAttri = this.m_thermoWidget.Thermometer_S;

                            // The document starts fresh with the same declaration and root as
                            // every other branch.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // The section name LargeThermometer is the only element name that
                            // differs from the small thermometer format.
                            xmldata += "<LargeThermometer>";
                            xmldata += "<UseOpcItem>" + largeThermoAttri.useOPCItem + "</UseOpcItem>";
                            // The range again comes from the live control,
                            // m_thermoWidget.chanthermometer, not from the struct.
                            xmldata += "<Min>" + m_thermoWidget.chanthermometer.ScaleRange.Min.ToString() + "</Min>";

                            xmldata += "<Max>" + m_thermoWidget.chanthermometer.ScaleRange.Max.ToString() + "</Max>";

                            xmldata += "<TickMajorColor>" + m_thermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color.ToArgb().ToString("X") + "</TickMajorColor>";

                            xmldata += "<TickMajorForeColor>" + m_thermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor.ToArgb().ToString("X") + "</TickMajorForeColor>";

                            xmldata += "<TickMinorColor>" + m_thermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color.ToArgb().ToString("X") + "</TickMinorColor>";

                            // As in the small branch, ValueColor is the pointer's ForeColor.
                            xmldata += "<ValueColor>" + m_thermoWidget.chanthermometer.Pointer.ForeColor.ToArgb().ToString("X") + "</ValueColor>";

                            xmldata += "<FontName>" + m_thermoWidget.chanthermometer.Font.Name + "</FontName>";

                            xmldata += "<FontSize>" + m_thermoWidget.chanthermometer.Font.Size.ToString() + "</FontSize>";

                            xmldata += "<FontStyle>" + m_thermoWidget.chanthermometer.Font.Style + "</FontStyle>";

                            xmldata += "<ID>" + largeThermoAttri.id + "</ID>";

                            // Names are escaped here, while the ID on the line before is written
                            // as it stands.
                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(largeThermoAttri.name) + "</Name>";

                            xmldata += "<MinID>" + largeThermoAttri.minId + "</MinID>";

                            xmldata += "<MinName>" + System.Security.SecurityElement.Escape(largeThermoAttri.minName) + "</MinName>";

                            xmldata += "<MaxID>" + largeThermoAttri.maxId + "</MaxID>";

                            xmldata += "<MaxName>" + System.Security.SecurityElement.Escape(largeThermoAttri.maxName) + "</MaxName>";

                            xmldata += "<UseInternalAlarm>" + largeThermoAttri.useInternalAlarm + "</UseInternalAlarm>";

                            xmldata += "<HAlarmSP>" + largeThermoAttri.HAlarmSP.ToString() + "</HAlarmSP>";

                            xmldata += "<LAlarmSP>" + largeThermoAttri.LAlarmSP.ToString() + "</LAlarmSP>";

                            // Activate is the widget's IsActivated, read from m_thermoWidget
                            // rather than from the struct.
                            xmldata += "<Activate>" + m_thermoWidget.IsActivated + "</Activate>";


                            xmldata += "</LargeThermometer>";


                            ////save label 
                            xmldata += "<Labels>";
                            // This is the same null-skipping label loop, over
                            // m_thermoWidget.Labels.
                            for (i = 0; i < m_thermoWidget.Labels.Length; i++)
                            {
                                if (m_thermoWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    // LabelIndex again comes from m_Index, not from i.
                                    j = m_thermoWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_thermoWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_thermoWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_thermoWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_thermoWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_thermoWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_thermoWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_thermoWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_thermoWidget.Labels[i].m_Id + "</ID>";

                                    j = m_thermoWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_thermoWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_thermoWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_thermoWidget.Labels[i].Height.ToString() + "</Height>";

                                    // Each label's own over-range message is written here, as in
                                    // the small branch.
                                    xmldata += "<OverRange>" + m_thermoWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            // The root is closed, so the document is complete before the single
                            // write.
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the combo box is touched, the same order
                            // as in the other branches.
                            sw.Close();

                            // For a chosen path ending in \gauges\pump.wgt, this gives pump.wgt.
                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            // If i has reached Items.Count, no existing entry matched, so the name
                            // is new to the list.
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // The entry is selected whether it was just added or was already
                            // listed.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            break;
                        // Digital readouts have no scale range or tick colors. They store outline,
                        // border and lit-segment colors, along with precision settings.
                        case (int)WidgetConfigDlg.Widget.SmallDigital:
                            //small digital widget
                            smallDigitalAttri = this.m_smalldigitalWidget.Digital_S;

                            // A fresh document for the small digital readout, read from
                            // m_smalldigitalWidget.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // The section is called SmallDigitalAnalog, which matches the control
                            // name digitalAnalogWgt rather than the enum member SmallDigital.
                            xmldata += "<SmallDigitalAnalog>";
                            // OutlineColor comes from the digital control's Outline.Color.
                            xmldata += "<OutlineColor>" + m_smalldigitalWidget.digitalAnalogWgt.Outline.Color.ToArgb().ToString("X") + "</OutlineColor>";

                            // BorderColor is the control's Border.Color, in the same hex form.
                            xmldata += "<BorderColor>" + m_smalldigitalWidget.digitalAnalogWgt.Border.Color.ToArgb().ToString("X") + "</BorderColor>";

                            // ScaleColor holds the segment "on" color, the color of the lit
                            // digits.
                            xmldata += "<ScaleColor>" + m_smalldigitalWidget.digitalAnalogWgt.Segment.ColorOn.ToArgb().ToString("X") + "</ScaleColor>";

                            // A digital readout has one tag, so this section has no MinID,
                            // MinName, MaxID or MaxName. serverTreeView_MouseUp also binds only
                            // this single tag for digital widgets.
                            xmldata += "<ID>" + smallDigitalAttri.id + "</ID>";

                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(smallDigitalAttri.name) + "</Name>";

                            // Here UseInternalAlarm comes before the set points, whereas in the
                            // bar sections it is the last element.
                            xmldata += "<UseInternalAlarm>" + smallDigitalAttri.useInternalAlarm.ToString() + "</UseInternalAlarm>";

                            xmldata += "<HAlarmSP>" + smallDigitalAttri.HAlarmSP.ToString() + "</HAlarmSP>";

                            // LAlarmSP follows HAlarmSP, the same order as in the thermometer
                            // sections.
                            xmldata += "<LAlarmSP>" + smallDigitalAttri.LAlarmSP.ToString() + "</LAlarmSP>";

                            // This is the gauge-level over-range message, stored in addition to
                            // the per-label ones written below.
                            xmldata += "<OverRange>" + smallDigitalAttri.overangeMsg + "</OverRange>";

                            // Activate is read from the widget and written after the section-level
                            // over-range message.
                            xmldata += "<Activate>" + m_smalldigitalWidget.IsActivated + "</Activate>";

                            // AutoPrecision is a widget flag. PrecisionNumber is the control's
                            // fixed digit count and is saved even when automatic precision is on.
                            xmldata += "<AutoPrecision>" + m_smalldigitalWidget.AutoPrecision + "</AutoPrecision>";

                            // PrecisionNumber is read straight from the digital control's
                            // Precision property.
                            xmldata += "<PrecisionNumber>" + m_smalldigitalWidget.digitalAnalogWgt.Precision.ToString() + "</PrecisionNumber>";

                            // The digital section ends here. The Labels list that follows has the
                            // same layout as every other widget's.
                            xmldata += "</SmallDigitalAnalog>";


                            ////save label 
                            xmldata += "<Labels>";
                            // This label loop runs over m_smalldigitalWidget.Labels and skips null
                            // slots.
                            for (i = 0; i < m_smalldigitalWidget.Labels.Length; i++)
                            {
                                if (m_smalldigitalWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    // m_Index again supplies LabelIndex.
                                    j = m_smalldigitalWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_smalldigitalWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_smalldigitalWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_smalldigitalWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_smalldigitalWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_smalldigitalWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_smalldigitalWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    // The label name is escaped in the same way as the gauge name.
                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_smalldigitalWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_smalldigitalWidget.Labels[i].m_Id + "</ID>";

                                    j = m_smalldigitalWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_smalldigitalWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_smalldigitalWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_smalldigitalWidget.Labels[i].Height.ToString() + "</Height>";

                                    // This per-label message is written beside the section-level
                                    // OverRange above.
                                    xmldata += "<OverRange>" + m_smalldigitalWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the combo-box update.
                            sw.Close();

                            // The bare file name is taken after the last directory separator.
                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            // The name is added only when the search found no match.
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            break;
                        // This branch is the same layout as case 2, written under
                        // LargeDigitalAnalog.
                        case (int)WidgetConfigDlg.Widget.LargeDigital:
                            //large digital widget

                            largDigitalAttri = this.m_digitalWidget.Digital_S;

                            // A fresh document for the large digital readout, read from
                            // m_digitalWidget.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // Only this section name differs from the small digital layout.
                            xmldata += "<LargeDigitalAnalog>";
                            // The outline, border and lit-segment colors come from
                            // m_digitalWidget.digitalAnalogWgt.
                            xmldata += "<OutlineColor>" + m_digitalWidget.digitalAnalogWgt.Outline.Color.ToArgb().ToString("X") + "</OutlineColor>";

                            xmldata += "<BorderColor>" + m_digitalWidget.digitalAnalogWgt.Border.Color.ToArgb().ToString("X") + "</BorderColor>";

                            xmldata += "<ScaleColor>" + m_digitalWidget.digitalAnalogWgt.Segment.ColorOn.ToArgb().ToString("X") + "</ScaleColor>";

                            // There is a single tag binding, as in the small digital branch.
                            xmldata += "<ID>" + largDigitalAttri.id + "</ID>";

                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(largDigitalAttri.name) + "</Name>";

                            xmldata += "<UseInternalAlarm>" + largDigitalAttri.useInternalAlarm.ToString() + "</UseInternalAlarm>";

                            xmldata += "<HAlarmSP>" + largDigitalAttri.HAlarmSP.ToString() + "</HAlarmSP>";

                            xmldata += "<LAlarmSP>" + largDigitalAttri.LAlarmSP.ToString() + "</LAlarmSP>";

                            // The gauge-level over-range message comes from the struct.
                            xmldata += "<OverRange>" + largDigitalAttri.overangeMsg + "</OverRange>";

                            xmldata += "<Activate>" + m_digitalWidget.IsActivated + "</Activate>";

                            // AutoPrecision is a property of the widget, while PrecisionNumber on
                            // the next line is a property of its control.
                            xmldata += "<AutoPrecision>" + m_digitalWidget.AutoPrecision + "</AutoPrecision>";

                            xmldata += "<PrecisionNumber>" + m_digitalWidget.digitalAnalogWgt.Precision.ToString() + "</PrecisionNumber>";

                            xmldata += "</LargeDigitalAnalog>";


                            ////save label 
                            xmldata += "<Labels>";
                            // This loop runs over the labels of m_digitalWidget, skipping nulls.
                            for (i = 0; i < m_digitalWidget.Labels.Length; i++)
                            {
                                if (m_digitalWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    j = m_digitalWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_digitalWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_digitalWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_digitalWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_digitalWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_digitalWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_digitalWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_digitalWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_digitalWidget.Labels[i].m_Id + "</ID>";

                                    j = m_digitalWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_digitalWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_digitalWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_digitalWidget.Labels[i].Height.ToString() + "</Height>";

                                    // Each label's own over-range message.
                                    xmldata += "<OverRange>" + m_digitalWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the list is updated.
                            sw.Close();

                            // Same bare-name extraction as the other branches.
                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // The saved name becomes the combo box's selection.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            break;
                        // The double display reuses the digital element names with different
                        // sources. OutlineColor is BackColor and ScaleColor is ForeColor, so a
                        // shared reader sees the same tag set.
                        case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                            //small double display widget 
                            smallDoubleDigitalAttri = this.m_smalldoubleWidget.Digital_S;

                            // A fresh document for the small double display, read from
                            // m_smalldoubleWidget.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // The section is named SmallDisplayDouble, matching the enum member.
                            xmldata += "<SmallDisplayDouble>";
                            xmldata += "<OutlineColor>" + m_smalldoubleWidget.displayDoubleCtl.BackColor.ToArgb().ToString("X") + "</OutlineColor>";

                            // BorderColor is Border.Color, as in the digital sections.
                            xmldata += "<BorderColor>" + m_smalldoubleWidget.displayDoubleCtl.Border.Color.ToArgb().ToString("X") + "</BorderColor>";

                            xmldata += "<ScaleColor>" + m_smalldoubleWidget.displayDoubleCtl.ForeColor.ToArgb().ToString("X") + "</ScaleColor>";

                            // Unlike the digital analog sections, this section also stores the
                            // display font.
                            xmldata += "<FontName>" + m_smalldoubleWidget.displayDoubleCtl.Font.Name + "</FontName>";

                            // The display control's FontSize is formatted by the current culture.
                            xmldata += "<FontSize>" + m_smalldoubleWidget.displayDoubleCtl.Font.Size.ToString() + "</FontSize>";

                            // The style enum is written by name, for example "Bold".
                            xmldata += "<FontStyle>" + m_smalldoubleWidget.displayDoubleCtl.Font.Style + "</FontStyle>";


                            // This display also has one tag, so no min or max bindings follow.
                            xmldata += "<ID>" + smallDoubleDigitalAttri.id + "</ID>";

                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(smallDoubleDigitalAttri.name) + "</Name>";

                            xmldata += "<UseInternalAlarm>" + smallDoubleDigitalAttri.useInternalAlarm.ToString() + "</UseInternalAlarm>";

                            xmldata += "<HAlarmSP>" + smallDoubleDigitalAttri.HAlarmSP.ToString() + "</HAlarmSP>";

                            xmldata += "<LAlarmSP>" + smallDoubleDigitalAttri.LAlarmSP.ToString() + "</LAlarmSP>";

                            // The section-level OverRange comes from the struct.
                            xmldata += "<OverRange>" + smallDoubleDigitalAttri.overangeMsg + "</OverRange>";

                            // Activate is read from the widget itself.
                            xmldata += "<Activate>" + m_smalldoubleWidget.IsActivated + "</Activate>";

                            // AutoPrecision is read from the widget, and PrecisionNumber from the
                            // control's TextFormatting below.
                            xmldata += "<AutoPrecision>" + m_smalldoubleWidget.AutoPrecision + "</AutoPrecision>";

                            // Precision is read from TextFormatting, whereas the digital analog
                            // control exposes it directly.
                            xmldata += "<PrecisionNumber>" + m_smalldoubleWidget.displayDoubleCtl.TextFormatting.Precision.ToString() + "</PrecisionNumber>";

                            // The double display section ends before the common Labels list.
                            xmldata += "</SmallDisplayDouble>";

                            ////save label 
                            xmldata += "<Labels>";
                            // This loop runs over the labels of m_smalldoubleWidget, skipping
                            // nulls.
                            for (i = 0; i < m_smalldoubleWidget.Labels.Length; i++)
                            {
                                if (m_smalldoubleWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    j = m_smalldoubleWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_smalldoubleWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_smalldoubleWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_smalldoubleWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_smalldoubleWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_smalldoubleWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_smalldoubleWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_smalldoubleWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_smalldoubleWidget.Labels[i].m_Id + "</ID>";

                                    j = m_smalldoubleWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_smalldoubleWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_smalldoubleWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_smalldoubleWidget.Labels[i].Height.ToString() + "</Height>";

                                    // Each label's own over-range message.
                                    xmldata += "<OverRange>" + m_smalldoubleWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the list is updated.
                            sw.Close();

                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // The saved name is selected.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            break;
                        // This branch is the same layout as case 4, written under
                        // LargeDisplayDouble.
                        case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                            //Large Double display
                            largeDoubleDigitalAttri = this.m_doubleWidget.Digital_S;

                            // A fresh document for the large double display, read from
                            // m_doubleWidget.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            xmldata += "<LargeDisplayDouble>";
                            // BackColor again goes into OutlineColor, and ForeColor into
                            // ScaleColor two lines down.
                            xmldata += "<OutlineColor>" + m_doubleWidget.displayDoubleCtl.BackColor.ToArgb().ToString("X") + "</OutlineColor>";

                            xmldata += "<BorderColor>" + m_doubleWidget.displayDoubleCtl.Border.Color.ToArgb().ToString("X") + "</BorderColor>";

                            xmldata += "<ScaleColor>" + m_doubleWidget.displayDoubleCtl.ForeColor.ToArgb().ToString("X") + "</ScaleColor>";

                            // The display font is saved here, as in the small double branch.
                            xmldata += "<FontName>" + m_doubleWidget.displayDoubleCtl.Font.Name + "</FontName>";

                            xmldata += "<FontSize>" + m_doubleWidget.displayDoubleCtl.Font.Size.ToString() + "</FontSize>";

                            xmldata += "<FontStyle>" + m_doubleWidget.displayDoubleCtl.Font.Style + "</FontStyle>";

                            xmldata += "<ID>" + largeDoubleDigitalAttri.id + "</ID>";

                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(largeDoubleDigitalAttri.name) + "</Name>";

                            xmldata += "<UseInternalAlarm>" + largeDoubleDigitalAttri.useInternalAlarm.ToString() + "</UseInternalAlarm>";

                            xmldata += "<HAlarmSP>" + largeDoubleDigitalAttri.HAlarmSP.ToString() + "</HAlarmSP>";

                            xmldata += "<LAlarmSP>" + largeDoubleDigitalAttri.LAlarmSP.ToString() + "</LAlarmSP>";

                            xmldata += "<OverRange>" + largeDoubleDigitalAttri.overangeMsg + "</OverRange>";

                            xmldata += "<Activate>" + m_doubleWidget.IsActivated + "</Activate>";

                            xmldata += "<AutoPrecision>" + m_doubleWidget.AutoPrecision + "</AutoPrecision>";

                            // PrecisionNumber again comes from TextFormatting.Precision.
                            xmldata += "<PrecisionNumber>" + m_doubleWidget.displayDoubleCtl.TextFormatting.Precision.ToString() + "</PrecisionNumber>";

                            // The Labels list follows directly after the section.
                            xmldata += "</LargeDisplayDouble>";
                            ////save label 
                            xmldata += "<Labels>";
                            // This loop runs over m_doubleWidget.Labels with the usual null skip.
                            for (i = 0; i < m_doubleWidget.Labels.Length; i++)
                            {
                                if (m_doubleWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    j = m_doubleWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_doubleWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_doubleWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_doubleWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_doubleWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_doubleWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_doubleWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_doubleWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_doubleWidget.Labels[i].m_Id + "</ID>";

                                    j = m_doubleWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_doubleWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_doubleWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_doubleWidget.Labels[i].Height.ToString() + "</Height>";

                                    xmldata += "<OverRange>" + m_doubleWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            sw.Close();

                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            widgetscomboBox.SelectedItem = CurWgtFileName;
                            // Ends the large double branch.
                            break;
                        // Small bar gauge.
                        case (int)WidgetConfigDlg.Widget.SmallBar:
                            // Bar attributes come from m_smallbarWidget. The colors, range, band
                            // edges and font are read live from its gaugeLinear control.
                            smallBarAttri = this.m_smallbarWidget.Bar_S;

                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            xmldata += "<SmallBar>";
                            // UseOpcItem opens the bar section, as it does the thermometer
                            // sections.
                            xmldata += "<UseOpcItem>" + smallBarAttri.useOPCItem + "</UseOpcItem>";

                            // The linear gauge's scale range, written with a plain ToString.
                            xmldata += "<Min>" + m_smallbarWidget.gaugeLinear.ScaleRange.Min.ToString() + "</Min>";

                            xmldata += "<Max>" + m_smallbarWidget.gaugeLinear.ScaleRange.Max.ToString() + "</Max>";

                            // The bar section calls its tick colors MajorDivisionColor and
                            // MinorDivisionColor, not TickMajorColor and TickMinorColor as the
                            // thermometers do, so a reader needs each section's own tag names.
                            xmldata += "<MajorDivisionColor>" + m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMajor.Color.ToArgb().ToString("X") + "</MajorDivisionColor>";

                            // ScaleColor here is the linear gauge's ForeColor.
                            xmldata += "<ScaleColor>" + m_smallbarWidget.gaugeLinear.ForeColor.ToArgb().ToString("X") + "</ScaleColor>";

                            // The minor tick color is saved with no separate minor-tick text
                            // color.
                            xmldata += "<MinorDivisionColor>" + m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMinor.Color.ToArgb().ToString("X") + "</MinorDivisionColor>";

                            // Only the first pointer's color is saved.
                            xmldata += "<PointColor>" + m_smallbarWidget.gaugeLinear.Pointers[0].Color.ToArgb().ToString("X") + "</PointColor>";

                            // The gauge font, not the label font.
                            xmldata += "<FontName>" + m_smallbarWidget.gaugeLinear.Font.Name + "</FontName>";

                            xmldata += "<FontSize>" + m_smallbarWidget.gaugeLinear.Font.Size.ToString() + "</FontSize>";

                            xmldata += "<FontStyle>" + m_smallbarWidget.gaugeLinear.Font.Style + "</FontStyle>";

                            // Section numbering runs opposite to ColorSections indices: Section1
                            // is index 2, the top band, and Section3 is index 0, the bottom band.
                            // A loader has to apply the same reversal.
                            xmldata += "<Section1Color>" + m_smallbarWidget.gaugeLinear.ColorSections[2].Color.ToArgb().ToString("X") + "</Section1Color>";

                            // Section2Color is the middle band, ColorSections[1], so the middle
                            // index is the same on both sides of the mapping.
                            xmldata += "<Section2Color>" + m_smallbarWidget.gaugeLinear.ColorSections[1].Color.ToArgb().ToString("X") + "</Section2Color>";

                            // Section3Color is band 0, the bottom band, whose Stop also supplies
                            // LowAlarmSP below.
                            xmldata += "<Section3Color>" + m_smallbarWidget.gaugeLinear.ColorSections[0].Color.ToArgb().ToString("X") + "</Section3Color>";

                            // The alarm limits are not stored separately. They are taken from band
                            // edges, the start of the top band and the stop of the bottom band.
                            // With bands 0–20, 20–80 and 80–100, HighAlarmSP is 80 and LowAlarmSP
                            // is 20.
                            xmldata += "<HighAlarmSP>" + m_smallbarWidget.gaugeLinear.ColorSections[2].Start.ToString() + "</HighAlarmSP>";

                            // LowAlarmSP assumes band 0 sits below band 2, so reordering the
                            // sections would swap what these tags mean.
                            xmldata += "<LowAlarmSP>" + m_smallbarWidget.gaugeLinear.ColorSections[0].Stop.ToString() + "</LowAlarmSP>";

                            // ID is the bar's value tag. MinID and MaxID bind the scale limits,
                            // and serverTreeView_MouseUp sets those only while the min/max box is
                            // checked.
                            xmldata += "<ID>" + smallBarAttri.id + "</ID>";

                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(smallBarAttri.name) + "</Name>";

                            xmldata += "<MinID>" + smallBarAttri.minId + "</MinID>";

                            xmldata += "<MinName>" + System.Security.SecurityElement.Escape(smallBarAttri.minName) + "</MinName>";

                            xmldata += "<MaxID>" + smallBarAttri.maxId + "</MaxID>";

                            xmldata += "<MaxName>" + System.Security.SecurityElement.Escape(smallBarAttri.maxName) + "</MaxName>";

                            // Here Activate comes before UseInternalAlarm, which is the reverse of
                            // the thermometer order. An order-sensitive reader must follow each
                            // section's own order.
                            xmldata += "<Activate>" + m_smallbarWidget.IsActivated + "</Activate>";

                            // UseInternalAlarm closes the bar section. There are no struct-based
                            // HAlarmSP or LAlarmSP elements here, only the band-edge ones above.
                            xmldata += "<UseInternalAlarm>" + smallBarAttri.useInternalAlarm + "</UseInternalAlarm>";

                            // The bar section ends before the common Labels list.
                            xmldata += "</SmallBar>";

                            ////save label 
                            xmldata += "<Labels>";
                            // This loop runs over m_smallbarWidget.Labels with the usual null
                            // skip.
                            for (i = 0; i < m_smallbarWidget.Labels.Length; i++)
                            {
                                if (m_smallbarWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    // m_Index supplies LabelIndex.
                                    j = m_smallbarWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_smallbarWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_smallbarWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_smallbarWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_smallbarWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_smallbarWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_smallbarWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_smallbarWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_smallbarWidget.Labels[i].m_Id + "</ID>";

                                    j = m_smallbarWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_smallbarWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_smallbarWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_smallbarWidget.Labels[i].Height.ToString() + "</Height>";

                                    // Each label's own over-range message.
                                    xmldata += "<OverRange>" + m_smallbarWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the list is updated.
                            sw.Close();

                            // Same bare-name extraction as the other branches.
                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // The saved name is selected.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            break;
                        // This branch is the same layout as case 6, written under LargeBar,
                        // including the reversed section mapping.
                        case (int)WidgetConfigDlg.Widget.LargeBar://large bar

                            // Attributes come from m_barWidget, the same instance whose bands
                            // okBtn_Click checks for order.
                            largeBarAttri = this.m_barWidget.Bar_S;

                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // Only the section name differs from the small bar format.
                            xmldata += "<LargeBar>";
                            xmldata += "<UseOpcItem>" + largeBarAttri.useOPCItem + "</UseOpcItem>";

                            xmldata += "<Min>" + m_barWidget.gaugeLinear.ScaleRange.Min.ToString() + "</Min>";

                            xmldata += "<Max>" + m_barWidget.gaugeLinear.ScaleRange.Max.ToString() + "</Max>";

                            xmldata += "<MajorDivisionColor>" + m_barWidget.gaugeLinear.ScaleDisplay.TickMajor.Color.ToArgb().ToString("X") + "</MajorDivisionColor>";

                            xmldata += "<ScaleColor>" + m_barWidget.gaugeLinear.ForeColor.ToArgb().ToString("X") + "</ScaleColor>";

                            xmldata += "<MinorDivisionColor>" + m_barWidget.gaugeLinear.ScaleDisplay.TickMinor.Color.ToArgb().ToString("X") + "</MinorDivisionColor>";

                            // Only Pointers[0] is saved, as for the small bar.
                            xmldata += "<PointColor>" + m_barWidget.gaugeLinear.Pointers[0].Color.ToArgb().ToString("X") + "</PointColor>";

                            xmldata += "<FontName>" + m_barWidget.gaugeLinear.Font.Name + "</FontName>";

                            xmldata += "<FontSize>" + m_barWidget.gaugeLinear.Font.Size.ToString() + "</FontSize>";

                            xmldata += "<FontStyle>" + m_barWidget.gaugeLinear.Font.Style + "</FontStyle>";

                            // Section1Color is index 2, the top band, as in the small bar.
                            xmldata += "<Section1Color>" + m_barWidget.gaugeLinear.ColorSections[2].Color.ToArgb().ToString("X") + "</Section1Color>";

                            xmldata += "<Section2Color>" + m_barWidget.gaugeLinear.ColorSections[1].Color.ToArgb().ToString("X") + "</Section2Color>";

                            xmldata += "<Section3Color>" + m_barWidget.gaugeLinear.ColorSections[0].Color.ToArgb().ToString("X") + "</Section3Color>";

                            // HighAlarmSP is the start of band 2, the same edge that okBtn_Click
                            // compares against.
                            xmldata += "<HighAlarmSP>" + m_barWidget.gaugeLinear.ColorSections[2].Start.ToString() + "</HighAlarmSP>";

                            // LowAlarmSP is the stop of band 0. okBtn_Click refuses to close when
                            // this exceeds band 2's start, but saving does not apply that check,
                            // so both edges are written as the control holds them.
                            xmldata += "<LowAlarmSP>" + m_barWidget.gaugeLinear.ColorSections[0].Stop.ToString() + "</LowAlarmSP>";

                            xmldata += "<ID>" + largeBarAttri.id + "</ID>";

                            xmldata += "<Name>" + System.Security.SecurityElement.Escape(largeBarAttri.name) + "</Name>";

                            xmldata += "<MinID>" + largeBarAttri.minId + "</MinID>";

                            xmldata += "<MinName>" + System.Security.SecurityElement.Escape(largeBarAttri.minName) + "</MinName>";

                            xmldata += "<MaxID>" + largeBarAttri.maxId + "</MaxID>";

                            xmldata += "<MaxName>" + System.Security.SecurityElement.Escape(largeBarAttri.maxName) + "</MaxName>";

                            // Activate comes before UseInternalAlarm, the bar order.
                            xmldata += "<Activate>" + m_barWidget.IsActivated + "</Activate>";

                            xmldata += "<UseInternalAlarm>" + largeBarAttri.useInternalAlarm + "</UseInternalAlarm>";
                            // The large bar section ends.
                            xmldata += "</LargeBar>";


                            ////save label 
                            xmldata += "<Labels>";
                            // This loop runs over m_barWidget.Labels with the usual null skip.
                            for (i = 0; i < m_barWidget.Labels.Length; i++)
                            {
                                if (m_barWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    j = m_barWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_barWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_barWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_barWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_barWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_barWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_barWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_barWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_barWidget.Labels[i].m_Id + "</ID>";

                                    j = m_barWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_barWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_barWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_barWidget.Labels[i].Height.ToString() + "</Height>";

                                    xmldata += "<OverRange>" + m_barWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the list is updated.
                            sw.Close();

                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // The saved name is selected.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            break;
                        // The trend section stores timing and axis settings, then one Channel
                        // element per plot channel.
                        case (int)WidgetConfigDlg.Widget.Trend:
                            //save trend widget
                            TrendAttri = this.m_trendTabCtl.m_trendWidget.Trend_S;

                            // A fresh document for the trend widget, which is reached through
                            // m_trendTabCtl rather than a direct field.
                            xmldata = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            xmldata += "<Widget>";
                            xmldata += "<WidgetType>" + this.WidgetType.ToString() + "</WidgetType>";

                            // The Trend section holds display and timing settings first, then the
                            // Channels list.
                            xmldata += "<Trend>";
                            // In the trend section Activate is the first element, unlike in the
                            // gauge sections.
                            xmldata += "<Activate>" + this.m_trendTabCtl.m_trendWidget.IsActivated + "</Activate>";

                            // DisplayName is escaped, as the gauge names are.
                            xmldata += "<DisplayName>" + System.Security.SecurityElement.Escape(TrendAttri.DisplayName) + "</DisplayName>";

                            // DisplayStyle is written with its own ToString, which gives the
                            // member name when it is an enum.
                            xmldata += "<DisplayStyle>" + TrendAttri.DisplayStyle.ToString() + "</DisplayStyle>";

                            // Timer intervals use the "F" format, a fixed two decimals in the
                            // current culture, so an interval of 1000 is written as "1000.00".
                            xmldata += "<UpdateRate>" + TrendAttri.UpdateRate.Interval.ToString("F") + "</UpdateRate>";

                            // CurrentTimer's interval uses the same "F" formatting as UpdateRate.
                            xmldata += "<CurrentTimer>" + TrendAttri.CurrentTimer.Interval.ToString("F") + "</CurrentTimer>";

                            // RotateYAxes is concatenated directly.
                            xmldata += "<RotateYAxes>" + TrendAttri.RotateYAxes+ "</RotateYAxes>";

                            // RotateTimer's interval is also formatted with "F".
                            xmldata += "<RotateTimer>" + TrendAttri.RotateTimer.Interval.ToString("F") + "</RotateTimer>";

                            // YAxesChannel is written with its ToString, whatever that produces
                            // for its type.
                            xmldata += "<YAxesChannel>" + TrendAttri.YAxesChannel.ToString() + "</YAxesChannel>";


                            // Channels opens inside Trend, before Trend closes, so the channels
                            // are children of the trend section.
                            xmldata += "<Channels>";
                            // Channel count comes from the plot. Channel_S is indexed with the
                            // same i, so it must hold at least as many entries, in the same order,
                            // as the plot's channels.
                            for (i = 0; i < m_trendTabCtl.m_trendWidget.trendplot.Channels.Count; i++)
                            {
                                // There is one Channel element per plot channel, in plot order.
                                xmldata += "<Channel>";
                                // The channel name comes from the plot's own channel, escaped, not
                                // from Channel_S.
                                xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_trendTabCtl.m_trendWidget.trendplot.Channels[i].Name) + "</Name>";

                                // A hidden marker is saved as "None" whatever its style, so a
                                // loader can treat "None" as invisible. MarkerSize is still
                                // written either way.
                                if(m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Markers.Visible == true)
                                    xmldata += "<MarkerType>" + m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Markers.Style.ToString() + "</MarkerType>";
                                else
                                    xmldata += "<MarkerType>" + "None" + "</MarkerType>";

                                // MarkerSize uses a plain ToString.
                                xmldata += "<MarkerSize>" + m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Markers.Size.ToString() + "</MarkerSize>";

                                // The line style and thickness come from the trace object nested
                                // inside each channel's trace entry.
                                xmldata += "<LineType>" + m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Trace.Style.ToString() + "</LineType>";

                                // LineSize is the trace's Thickness.
                                xmldata += "<LineSize>" + m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Trace.Thickness.ToString() + "</LineSize>";

                                // TraceColor is the trace color in hex ARGB.
                                xmldata += "<TraceColor>" + this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Trace.Color.ToArgb().ToString("X") + "</TraceColor>";
                                // Channel_S stores objects and each entry is cast to
                                // Channel_Struct. Since that is a struct, every cast unboxes a
                                // fresh copy, and no write-back happens here.
                                xmldata += "<TagID>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).id + "</TagID>";

                                // TagName is escaped, while TagID on the line above is written as
                                // it stands.
                                xmldata += "<TagName>" + System.Security.SecurityElement.Escape(((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).name) + "</TagName>";

                                // Alarm set points and the Y range use "F", two decimals, unlike
                                // the gauge set points above, which use a plain ToString.
                                xmldata += "<HAlarmSP>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).HAlarmSP.ToString("F") + "</HAlarmSP>";

                                // A low set point of 25 is written as "25.00". okBtn_Click blocks
                                // closing while any channel's LAlarmSP exceeds its HAlarmSP, but
                                // saving writes the pair as stored.
                                xmldata += "<LAlarmSP>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).LAlarmSP.ToString("F") + "</LAlarmSP>";

                                // AlarmColor uses the same hex ARGB form as the other colors.
                                xmldata += "<AlarmColor>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).AlarmColor.ToArgb().ToString("X") + "</AlarmColor>";

                                // Enabled is taken from the plot channel, not from the struct.
                                xmldata += "<Enabled>" + this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].Enabled + "</Enabled>";

                                // UseOpcItem comes from the struct, as in the gauge sections.
                                xmldata += "<UseOpcItem>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).useOPCItem + "</UseOpcItem>";
                                // YMin and YMax give the channel's Y range in "F" format, so 0
                                // becomes "0.00".
                                xmldata += "<YMin>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).YMin.ToString("F") + "</YMin>";

                                xmldata += "<YMax>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).YMax.ToString("F") + "</YMax>";

                                // MinID and MaxID bind the channel's range limits.
                                // serverTreeView_MouseUp fills them only while the trend tab's
                                // min/max box is checked.
                                xmldata += "<MinID>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).minId + "</MinID>";

                                xmldata += "<MinName>" + System.Security.SecurityElement.Escape(((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).minName) + "</MinName>";

                                xmldata += "<MaxID>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).maxId + "</MaxID>";

                                xmldata += "<MaxName>" + System.Security.SecurityElement.Escape(((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).maxName) + "</MaxName>";

                                // UseInternalAlarm is the last element of each channel.
                                xmldata += "<UseInternalAlarm>" + ((TrendWidget.Channel_Struct)TrendAttri.Channel_S[i]).useInternalAlarm + "</UseInternalAlarm>";

                                // Each channel is closed before the next one begins.
                                xmldata += "</Channel>";
                            }
                            // A plot with no channels gives an empty Channels element.
                            xmldata += "</Channels>";
                            
                            // Trend is closed before Labels, matching the gauge layout.
                            xmldata += "</Trend>";
                            ////save label 
                            xmldata += "<Labels>";
                            // Trend labels follow the same null-skip and LabelIndex rule as the
                            // other gauges.
                            for (i = 0; i < m_trendTabCtl.m_trendWidget.Labels.Length; i++)
                            {
                                // Null label slots are skipped, as in the other branches.
                                if (m_trendTabCtl.m_trendWidget.Labels[i] != null)
                                {
                                    xmldata += "<Label>";
                                    // m_Index supplies LabelIndex.
                                    j = m_trendTabCtl.m_trendWidget.Labels[i].m_Index;
                                    xmldata += "<LabelIndex>" + j.ToString() + "</LabelIndex>";

                                    xmldata += "<ForeColor>" + m_trendTabCtl.m_trendWidget.Labels[i].label.ForeColor.ToArgb().ToString("X") + "</ForeColor>";

                                    xmldata += "<LocationX>" + m_trendTabCtl.m_trendWidget.Labels[i].Location.X.ToString() + "</LocationX>";

                                    xmldata += "<LocationY>" + m_trendTabCtl.m_trendWidget.Labels[i].Location.Y.ToString() + "</LocationY>";

                                    xmldata += "<FontName>" + m_trendTabCtl.m_trendWidget.Labels[i].label.Font.Name + "</FontName>";

                                    xmldata += "<FontSize>" + m_trendTabCtl.m_trendWidget.Labels[i].label.Font.Size.ToString() + "</FontSize>";

                                    xmldata += "<FontStyle>" + m_trendTabCtl.m_trendWidget.Labels[i].label.Font.Style + "</FontStyle>";

                                    // The label name is escaped.
                                    xmldata += "<Name>" + System.Security.SecurityElement.Escape(m_trendTabCtl.m_trendWidget.Labels[i].m_Name) + "</Name>";

                                    xmldata += "<ID>" + m_trendTabCtl.m_trendWidget.Labels[i].m_Id + "</ID>";

                                    j = m_trendTabCtl.m_trendWidget.Labels[i].m_Precision;
                                    xmldata += "<Precision>" + j.ToString() + "</Precision>";

                                    xmldata += "<Text>" + System.Security.SecurityElement.Escape(m_trendTabCtl.m_trendWidget.Labels[i].label.Text) + "</Text>";

                                    xmldata += "<Width>" + m_trendTabCtl.m_trendWidget.Labels[i].Width.ToString() + "</Width>";

                                    xmldata += "<Height>" + m_trendTabCtl.m_trendWidget.Labels[i].Height.ToString() + "</Height>";

                                    // Each label's own over-range message.
                                    xmldata += "<OverRange>" + m_trendTabCtl.m_trendWidget.Labels[i].overangeMsg + "</OverRange>";

                                    xmldata += "</Label>";
                                }
                            }

                            xmldata += "</Labels>";
                            // The root is closed, so the trend document is complete before the
                            // write.
                            xmldata += "</Widget>";

                            //save to file
                            sw.Write(xmldata);
                            // The writer is closed before the combo box is touched.
                            sw.Close();

                            // This is the same combo-box update as in the other branches. It is
                            // reached only after the file has been written and closed.
                            CurWgtFileName = saveFileDlg1.FileName.Substring(saveFileDlg1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            // Linear, case-sensitive search for the saved name.
                            for (i = 0; i < widgetscomboBox.Items.Count; i++)
                            {
                                if (widgetscomboBox.Items[i].ToString() == CurWgtFileName)
                                    break;
                            }
                            if (i >= widgetscomboBox.Items.Count)
                                widgetscomboBox.Items.Add(CurWgtFileName);
                            // The saved trend file becomes the selection.
                            widgetscomboBox.SelectedItem = CurWgtFileName;

                            // Ends the trend branch and the switch.
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the StreamWriter constructor, such as a read-only or locked
                    // target, also arrive here because it sits inside the try. Only the exception
                    // message is shown, under the caption "Save File".
                    MessageBox.Show(ex.Message, "Save File", MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
		}
	}
}
