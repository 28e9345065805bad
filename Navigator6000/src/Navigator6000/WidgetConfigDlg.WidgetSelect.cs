/*
 * Loads a saved widget configuration chosen in the dialog's combo box and applies it both to the
 * live widget being configured and to the dialog's own editing controls. The handler turns the
 * selected item into a path under m_apppath, loads that XML file, and uses WidgetType to pick one
 * of nine layouts. Each layout reads values by fixed child position under its own element, writes
 * them into the widget's inner control and settings struct, and mirrors them into text boxes,
 * pickers and check boxes that all the widget types share. Every case then removes the widget's
 * existing floating labels and rebuilds them from the file's /Widget/Labels/Label entries; the
 * trend case also rebuilds its plot channels first. Any exception while loading or applying is
 * swallowed, so a bad file can leave the widget partly updated with no message shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Instrumentation.Standard;
using Iocomp.Types;

namespace Navigator6000
{
    public partial class WidgetConfigDlg : Form
    {
        /// <summary>
        /// Runs whenever the configuration combo box selection changes, including changes made from
        /// code by setting SelectedIndex. Index 0 only disables the delete button. Any other index
        /// is treated as a file name, and that file's settings are pushed into whichever widget
        /// WidgetType selects. Nothing is returned and no message is shown: a successful load is
        /// visible only through the updated widget and dialog controls.
        /// </summary>
        private void widgetscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dealing with item selected event
            int i = 0;
            // myColor is reused for every colour field in every case. Each use is preceded by a
            // fresh conversion from the file's hex text, so the WhiteSmoke start value never
            // reaches a control.
            Color myColor = Color.WhiteSmoke;
            // nodeList holds the /Widget/Labels/Label entries. Every case reads these entries the
            // same way, whatever the widget type.
            XmlNodeList nodeList = null;
            // nodeList1 is used only by the trend case, for its /Widget/Trend/Channels/Channel
            // entries. The trend case also reads labels into nodeList afterwards, so it needs both
            // lists.
            XmlNodeList nodeList1 = null;
            // fontname, fontSize and fontStyle are scratch values shared by the widget font and by
            // every label font. Each font block reassigns all three before it builds a Font, so a
            // value left over from an earlier block never carries into the next one.
            string fontname = null;
            // A float, because the System.Drawing.Font constructor takes the size in points as a
            // float, for example 10.5.
            float fontSize = 0;
            string fontStyle = "";
            // fs is reset to Regular at the start of each font block. An unrecognised style word
            // therefore yields Regular rather than the previous block's style.
            FontStyle fs = FontStyle.Regular;
            // On selected item - find the index of the item that was selected
            int curselection = widgetscomboBox.SelectedIndex;
            // There are only two paths. Index 0 is the placeholder entry that stands for "no
            // configuration". Every other index is read as the name of a stored configuration
            // file.
            switch (curselection)
            {
                // if it is index = 0, then just disable the delete button
                // index 0 - no configuration was created
                case 0:
                    // With the placeholder chosen there is no file to delete, so the delete button
                    // is turned off. The widgets keep whatever settings they currently have,
                    // because nothing is reset on this path.
                    deleteConfigBtn.Enabled = false;
                    // Ends the placeholder path. No file is read and no control other than the
                    // delete button is touched.
                    break;
                /* 
                 * if it a configuration file - retrieve the data into the dialog box
                 * and enable the delete button
                 */
                default:
                    // Enable the delete button
                    deleteConfigBtn.Enabled = true;
                    // Get the file name of the selection
                    string configfile = widgetscomboBox.Items[curselection].ToString();
                    //Get the App path and the filename - widgetconfiguration file name
                    configfile = m_apppath + "\\" + configfile;

                    // Loading and applying share one try block whose empty catch swallows every
                    // exception: a missing file, malformed XML, an absent element, text that will
                    // not parse, or an out-of-range label slot. Changes applied before the failing
                    // step stay in place. A failure halfway through a case can therefore leave the
                    // widget partly configured from the file and partly as it was before.
                    try
                    {
                        // Create an XmlDocument object and load the XML configuration file
                        XmlDocument xmlDoc = new XmlDocument(); //* create an xml document object.
                        // With XmlResolver set to null the document does not fetch any external
                        // DTD or entity that the file refers to. Only the file's own content is
                        // parsed.
                        xmlDoc.XmlResolver = null;
                        // Load reads and parses the whole file before any widget is touched. A
                        // missing or malformed file throws here, so no widget property has changed
                        // yet; only the delete button has already been enabled.
                        xmlDoc.Load(configfile);

                        // Populate the widgets with a new configuration
                        Thermometer thermometer = null;
                        // node is set by each case to its own root child element, and every
                        // ChildNodes.Item(n) read in that case is taken from it.
                        XmlNode node = null;
                        // Only one of these control references is set per case. It points at the
                        // live widget's inner control, so property changes through it appear on
                        // the widget directly.
                        SevenSegmentAnalog sanalog = null;
                        DisplayDouble display = null;
                        GaugeLinear gaugelinear = null;

                        // WidgetType is an int compared against the Widget enum values cast to
                        // int, and it decides which widget field receives the file's values. The
                        // file's content is never checked against it. Each case just looks for its
                        // own element, for example /Widget/SmallThermometer, so a file saved for a
                        // different widget type returns a null node, throws, and is absorbed by
                        // the catch.
                        switch (WidgetType)
                        {
                            // Small thermometer: positions 0 to 19 under /Widget/SmallThermometer
                            // give the OPC flag, min, max, four colours, the scale font, tag ids
                            // and names, alarm data and activation. The widget's labels are
                            // rebuilt after those positions are applied.
                            case (int)WidgetConfigDlg.Widget.SmallThermometer:
                                // chanthermometer is the thermometer control inside the small
                                // widget. Changes to its ScaleRange, ScaleDisplay, Pointer and
                                // Font show on the widget as soon as they are made.
                                thermometer = m_smallthermoWidget.chanthermometer;
                                // The settings come out of Thermometer_S into this local, are
                                // edited field by field, and are assigned back only after all
                                // twenty positions have been read. If parsing fails in between,
                                // the write-back is skipped, even though the thermometer control
                                // itself has already been changed.
                                SmallThermometerWgt.Thermometer_struct smallTS = m_smallthermoWidget.Thermometer_S;
                                // The XPath is absolute, so this element must sit directly under
                                // the <Widget> root. ChildNodes.Item(n) is purely positional: the
                                // children must appear in exactly the order this case reads them,
                                // and an XML comment placed among them would count as a child and
                                // shift every later position.
                                node = xmlDoc.SelectSingleNode("/Widget/SmallThermometer");
                                // useOpcItem
                                String innertext = node.ChildNodes.Item(0).InnerText;
                                // Boolean.Parse accepts only "True" or "False", in any letter case
                                // and with surrounding whitespace ignored. Any other text throws
                                // and ends the load at this point.
                                bool b = Boolean.Parse(innertext);
                                // useOPCItem says whether the scale limits come from OPC items
                                // rather than from the stored numbers. The same value in b decides
                                // what the min and max text boxes show further down.
                                smallTS.useOPCItem = b;
                                // The check box mirrors the same flag, so the dialog shows which
                                // kind of limits is in use.
                                minmaxcheckBox.Checked = b;
                                // minimum
                                innertext = node.ChildNodes.Item(1).InnerText;
                                // d holds the stored minimum and d1 the stored maximum. Both are
                                // used again when the scale span is computed.
                                double d, d1;
                                // Double.Parse is given no culture, so it uses the thread's
                                // current culture, while the font sizes use DefaultCulture. The
                                // stored minimum must parse even in OPC mode, where it is not used
                                // as the scale minimum.
                                d = Double.Parse(innertext);
                                // In fixed-limit mode the file's minimum becomes the scale
                                // minimum, and the same text is echoed into the min box.
                                if (!b)
                                {
                                    // The minimum is set before the span, because the span is
                                    // measured from this value.
                                    thermometer.ScaleRange.Min = d;
                                    mintextBox.Text = innertext;
                                }
                                else
                                {
                                    // In OPC mode the scale starts at 0, and the min box is
                                    // blanked here. It is filled again with the min tag name once
                                    // that position has been read.
                                    thermometer.ScaleRange.Min = 0;
                                    mintextBox.Text = "";
                                }
                                // maximum
                                innertext = node.ChildNodes.Item(2).InnerText;
                                // The thermometer takes a minimum and a span rather than a
                                // maximum, so the stored maximum is converted into a width below.
                                d1 = Double.Parse(innertext);
                                if (!b)
                                {
                                    // Span is the width of the range. A stored min of -10 and max
                                    // of 50 gives Span 60, so the scale runs from -10 to 50.
                                    thermometer.ScaleRange.Span = d1 - d;
                                    // The box receives the file's raw text, not the parsed double
                                    // reformatted, so "50.0" is shown exactly as stored.
                                    maxtextBox.Text = innertext;
                                }
                                else
                                {
                                    // In OPC mode the stored maximum is replaced by 100. The span
                                    // then becomes 100 minus the parsed stored minimum, so a
                                    // stored minimum of 0 gives a 0 to 100 scale.
                                    d1 = 100;
                                    thermometer.ScaleRange.Span = d1 - d;
                                    // The max box is blanked for now. It is filled with the max
                                    // tag name once that position has been read.
                                    maxtextBox.Text = "";
                                }
                                // tickmajor
                                innertext = node.ChildNodes.Item(3).InnerText;
                                // Colours are stored as hex ARGB text. Convert.ToInt32 with base
                                // 16 accepts up to eight hex digits and reads them as a
                                // two's-complement int, so "FF0000FF" becomes -16776961, which
                                // FromArgb splits into alpha FF, red 00, green 00, blue FF: opaque
                                // blue. Six digits such as "0000FF" give alpha 0, which is a fully
                                // transparent colour.
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                thermometer.ScaleDisplay.TickMajor.Color = myColor;
                                // Each colour is written to the live control and to the matching
                                // picker. The picker names are shared by every widget type, so the
                                // same picker stands for a different property in each case.
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // font fortick major
                                innertext = node.ChildNodes.Item(4).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The second colour sets the text colour of the major tick labels,
                                // shown in tickmajorforecolorPicker.
                                thermometer.ScaleDisplay.TickMajor.ForeColor = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // tick minor
                                innertext = node.ChildNodes.Item(5).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The third colour applies to the minor ticks only. The major
                                // ticks keep the colour set just above.
                                thermometer.ScaleDisplay.TickMinor.Color = myColor;
                                tickminorcolorPicker.SelectedColor = myColor;
                                // needle
                                innertext = node.ChildNodes.Item(6).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The "needle" colour is the pointer's ForeColor. It is shown in
                                // valuecolorPicker, which other cases use for the value or segment
                                // colour.
                                thermometer.Pointer.ForeColor = myColor;
                                valuecolorPicker.SelectedColor = myColor;
                                // The scale font is stored as three consecutive children: family
                                // name, point size and a style word.
                                fontname = node.ChildNodes.Item(7).InnerText;
                                // The size is parsed with DefaultCulture, so the decimal separator
                                // in the file does not depend on the user's regional settings,
                                // unlike the Double.Parse calls in this method.
                                fontSize = float.Parse(node.ChildNodes.Item(8).InnerText, DefaultCulture);
                                fontStyle = node.ChildNodes.Item(9).InnerText;
                                fs = FontStyle.Regular;
                                // Only the exact, case-sensitive words "Bold", "Italic" and
                                // "Regular" are recognised. Any other text, such as a combined
                                // "Bold, Italic", leaves fs at Regular.
                                if (fontStyle == "Bold")
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (fontStyle == "Italic")
                                {
                                    fs = FontStyle.Italic;
                                }
                                else if (fontStyle == "Regular")
                                {
                                    fs = FontStyle.Regular;
                                }
                                // The text box shows the raw style word even when it was not
                                // recognised, and it formats the size with the current culture.
                                // For example, "Arial", 10.5 and "Bold" appear as "Arial, 10.5pt,
                                // Bold" in a culture that uses '.' as the decimal separator.
                                scaleFonttextBox.Text = fontname + ", " + fontSize.ToString() + "pt, " + fontStyle;
                                // A new Font object is assigned because Font is immutable. If the
                                // family name is not installed, System.Drawing substitutes a
                                // default family rather than throwing.
                                thermometer.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                // id
                                innertext = node.ChildNodes.Item(10).InnerText;
                                // The id is kept only in the settings struct and is not shown
                                // anywhere in the dialog.
                                smallTS.id = innertext;
                                // name
                                innertext = node.ChildNodes.Item(11).InnerText;
                                smallTS.name = innertext;
                                // The display name is kept in the struct and also shown in
                                // scaleIDtextBox.
                                scaleIDtextBox.Text = innertext;
                                // min id
                                innertext = node.ChildNodes.Item(12).InnerText;
                                // The min tag id is stored whatever the mode. Only the min tag
                                // name is displayed.
                                smallTS.minId = innertext;
                                // min name
                                innertext = node.ChildNodes.Item(13).InnerText;
                                smallTS.minName = innertext;
                                // In OPC mode the min box now shows the min tag name, replacing
                                // the blank set earlier. In fixed mode it keeps the numeric
                                // minimum.
                                if (b)
                                    mintextBox.Text = innertext;
                                // max id
                                innertext = node.ChildNodes.Item(14).InnerText;
                                // The max tag id is stored in the struct but never displayed.
                                smallTS.maxId = innertext;
                                // max name
                                innertext = node.ChildNodes.Item(15).InnerText;
                                smallTS.maxName = innertext;
                                // Mirrors the min handling: in OPC mode the max tag name fills the
                                // max box; in fixed mode the stored number stays.
                                if (b)
                                    maxtextBox.Text = innertext;
                                // internal alarm
                                innertext = node.ChildNodes.Item(16).InnerText;
                                // The internal-alarm flag and its two setpoints are stored in
                                // either limit mode. The check box mirrors the flag.
                                smallTS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = smallTS.useInternalAlarm;
                                // high alarm SP
                                innertext = node.ChildNodes.Item(17).InnerText;
                                // The high setpoint is parsed with the current culture, and the
                                // text box receives the raw file text rather than the parsed
                                // value.
                                smallTS.HAlarmSP = Double.Parse(innertext);
                                hAlarmSPtextBox.Text = innertext;
                                // low alarm SP
                                innertext = node.ChildNodes.Item(18).InnerText;
                                // The low setpoint follows the same rule as the high one. No order
                                // between the two setpoints is checked.
                                smallTS.LAlarmSP = Double.Parse(innertext);
                                lAlarmSPtextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(19).InnerText;
                                // Activation is a property of the widget itself, not of the
                                // settings struct. It therefore takes effect at once, even if the
                                // write-back below is never reached.
                                m_smallthermoWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_smallthermoWidget.IsActivated;

                                // Assigning the edited local back through Thermometer_S publishes
                                // the OPC flag, ids, names and alarm settings to the widget. It
                                // comes after all twenty positions have been read.
                                m_smallthermoWidget.Thermometer_S = smallTS;
                                

                                // remove any labels on the thermometer
                                for (i = 0; i < m_smallthermoWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_smallthermoWidget.Labels[i] != null)
                                    {
                                        // Before a label is discarded, its index is set to -1 and
                                        // its name, id and precision are cleared, so any code
                                        // still holding a reference to it sees an empty label.
                                        m_smallthermoWidget.Labels[i].m_Index = -1;
                                        m_smallthermoWidget.Labels[i].m_Name = "";
                                        m_smallthermoWidget.Labels[i].m_Id = "";
                                        m_smallthermoWidget.Labels[i].m_Precision = 0;
                                        // The label's over-range text is reset to the literal
                                        // "OverRange".
                                        m_smallthermoWidget.Labels[i].overangeMsg = "OverRange";
                                        // The label's link back to this dialog is cleared before
                                        // the label is disposed.
                                        if (m_smallthermoWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_smallthermoWidget.Labels[i].m_wgtCfgDlg = null;

                                        // Remove takes the label off the thermometer panel so it
                                        // is no longer drawn. Dispose then releases its window
                                        // resources, and nulling the slot marks it free. Every
                                        // slot is visited, so labels left by any earlier
                                        // configuration are gone even when the new file has fewer
                                        // labels.
                                        m_smallthermoWidget.thermometerpanel.Controls.Remove(m_smallthermoWidget.Labels[i]);
                                        m_smallthermoWidget.Labels[i].Dispose();
                                        m_smallthermoWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    // Child 0 is the label's slot number in Labels. The slot
                                    // number, not the order of entries in the file, decides where
                                    // each label is stored.
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot must lie between 0 and Labels.Length - 1. Outside
                                    // that range the array access throws, and this label and every
                                    // later one are skipped.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_smallthermoWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_smallthermoWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    // The label colour uses the same hex ARGB conversion as the
                                    // widget colours, and it is applied to the inner label's text
                                    // colour.
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_smallthermoWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    // Children 2 and 3 are the x and y pixel position within the
                                    // panel the label is added to. For example, "12" and "40"
                                    // place the label's top-left corner 12 pixels right of and 40
                                    // pixels below the panel's origin.
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    m_smallthermoWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    // Each label has its own font, read from children 4 to 6 under
                                    // the same parsing and style-word rules as the widget's font.
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The font goes on the inner label, not on the labelControl
                                    // container itself.
                                    m_smallthermoWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    // The name, id and precision are stored on the label control
                                    // for its own later use. Precision must be an integer, or
                                    // Int32.Parse throws.
                                    m_smallthermoWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_smallthermoWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    m_smallthermoWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    // Child 10 is the text placed in the inner label.
                                    m_smallthermoWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    // Children 11 and 12 are the width and height in pixels. pos
                                    // and pos1 are reused for this second pair.
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_smallthermoWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    // Each label's over-range text is stored on the label and also
                                    // written into labelOverrangetextBox. With several labels the
                                    // box ends up showing the last one's text; with none it keeps
                                    // its earlier contents.
                                    m_smallthermoWidget.Labels[labelIndex].overangeMsg = innertext;
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_smallthermoWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_smallthermoWidget.thermometerpanel.Controls.Add(m_smallthermoWidget.Labels[labelIndex]);
                                }
                                // Ends the small-thermometer case. The label rebuild inside it
                                // runs only for this widget.
                                break;
                            // Large thermometer: the same twenty-position layout as the small one,
                            // read from /Widget/LargeThermometer and applied to m_thermoWidget.
                            // Its labels live on thermopanel.
                            case (int)WidgetConfigDlg.Widget.LargeThermometer:
                                // The large widget's thermometer control receives the scale,
                                // colour and font settings.
                                thermometer = m_thermoWidget.chanthermometer;
                                // Same copy-edit-assign-back pattern as the small thermometer.
                                // This time the struct type comes from LargeThermometerWidget.
                                LargeThermometerWidget.Thermometer_struct thermoS = m_thermoWidget.Thermometer_S;
                                // A file saved from a small thermometer has no LargeThermometer
                                // element, so node is null and the first ChildNodes access throws
                                // into the catch.
                                node = xmlDoc.SelectSingleNode("/Widget/LargeThermometer");
                                // useOpcItem
                                innertext = node.ChildNodes.Item(0).InnerText;
                                // b is reused from the first case's declaration. The switch shares
                                // one scope, so the variable is simply reassigned here.
                                b = Boolean.Parse(innertext);
                                thermoS.useOPCItem = b;
                                minmaxcheckBox.Checked = b;
                                // minimum
                                innertext = node.ChildNodes.Item(1).InnerText;
                                // The minimum is parsed with the current culture, as in the small
                                // thermometer. It must parse even when OPC limits are in use.
                                d = Double.Parse(innertext);
                                if (!b)
                                {
                                    thermometer.ScaleRange.Min = d;
                                    mintextBox.Text = innertext;
                                }
                                else
                                {
                                    // OPC mode starts the scale at 0 and clears the min box until
                                    // the min tag name is read.
                                    thermometer.ScaleRange.Min = 0;
                                    mintextBox.Text = "";
                                }
                                // maximum
                                innertext = node.ChildNodes.Item(2).InnerText;
                                d1 = Double.Parse(innertext);
                                if (!b)
                                {
                                    // For example, a stored min of 0 and max of 200 gives a span
                                    // of 200, so the scale runs from 0 to 200.
                                    thermometer.ScaleRange.Span = d1 - d;
                                    maxtextBox.Text = innertext;
                                }
                                else
                                {
                                    // In OPC mode the maximum is taken as 100, and the span is 100
                                    // minus the parsed stored minimum.
                                    d1 = 100;
                                    thermometer.ScaleRange.Span = d1 - d;
                                    maxtextBox.Text = "";
                                }
                                // tickmajor
                                innertext = node.ChildNodes.Item(3).InnerText;
                                // The colour layout is the same as the small thermometer's: major
                                // tick, tick text, minor tick, then pointer.
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                thermometer.ScaleDisplay.TickMajor.Color = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // font fortick major
                                innertext = node.ChildNodes.Item(4).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                thermometer.ScaleDisplay.TickMajor.ForeColor = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // tick minor
                                innertext = node.ChildNodes.Item(5).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                thermometer.ScaleDisplay.TickMinor.Color = myColor;
                                tickminorcolorPicker.SelectedColor = myColor;
                                // needle
                                innertext = node.ChildNodes.Item(6).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The pointer colour goes to the thermometer's Pointer ForeColor
                                // and to valuecolorPicker.
                                thermometer.Pointer.ForeColor = myColor;
                                valuecolorPicker.SelectedColor = myColor;
                                fontname = node.ChildNodes.Item(7).InnerText;
                                // The size is parsed with DefaultCulture, for the same
                                // locale-independent reason as in the small case.
                                fontSize = float.Parse(node.ChildNodes.Item(8).InnerText, DefaultCulture);
                                fontStyle = node.ChildNodes.Item(9).InnerText;
                                fs = FontStyle.Regular;
                                // Unrecognised style words fall back to Regular, here as in every
                                // other font block.
                                if (fontStyle == "Bold")
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (fontStyle == "Italic")
                                {
                                    fs = FontStyle.Italic;
                                }
                                else if (fontStyle == "Regular")
                                {
                                    fs = FontStyle.Regular;
                                }
                                // The text box shows the file's family, size and style word, even
                                // when the style word was not recognised.
                                scaleFonttextBox.Text = fontname + ", " + fontSize.ToString() + "pt, " + fontStyle;
                                thermometer.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                // id
                                innertext = node.ChildNodes.Item(10).InnerText;
                                thermoS.id = innertext;
                                // name
                                innertext = node.ChildNodes.Item(11).InnerText;
                                thermoS.name = innertext;
                                // Only the display name is shown. The id at position 10 stays in
                                // the struct alone.
                                scaleIDtextBox.Text = innertext;
                                // min id
                                innertext = node.ChildNodes.Item(12).InnerText;
                                thermoS.minId = innertext;
                                // min name
                                innertext = node.ChildNodes.Item(13).InnerText;
                                thermoS.minName = innertext;
                                // In OPC mode the min box shows the min tag name.
                                if (b)
                                    mintextBox.Text = innertext;
                                // max id
                                innertext = node.ChildNodes.Item(14).InnerText;
                                thermoS.maxId = innertext;
                                // max name
                                innertext = node.ChildNodes.Item(15).InnerText;
                                thermoS.maxName = innertext;
                                // In OPC mode the max box shows the max tag name.
                                if (b)
                                    maxtextBox.Text = innertext;
                                // internal alarm
                                innertext = node.ChildNodes.Item(16).InnerText;
                                // The internal-alarm flag is stored and mirrored into the shared
                                // check box.
                                thermoS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = thermoS.useInternalAlarm;
                                // high alarm SP
                                innertext = node.ChildNodes.Item(17).InnerText;
                                // The high setpoint keeps the file text in its box, as in the
                                // small thermometer.
                                thermoS.HAlarmSP = Double.Parse(innertext);
                                hAlarmSPtextBox.Text = innertext;
                                // low alarm SP
                                innertext = node.ChildNodes.Item(18).InnerText;
                                thermoS.LAlarmSP = Double.Parse(innertext);
                                lAlarmSPtextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(19).InnerText;
                                // Activation applies to m_thermoWidget directly, outside the
                                // settings struct.
                                m_thermoWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_thermoWidget.IsActivated;
                                
                                // The write-back comes after the last of the twenty positions is
                                // read, so any parse failure above prevents it.
                                m_thermoWidget.Thermometer_S = thermoS;
                                // reset the widget to have no labels
                                for (i = 0; i < m_thermoWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_thermoWidget.Labels[i] != null)
                                    {
                                        // Each old label is reset in the same way as in the small
                                        // thermometer before it is removed from thermopanel.
                                        m_thermoWidget.Labels[i].m_Index = -1;
                                        m_thermoWidget.Labels[i].m_Name = "";
                                        m_thermoWidget.Labels[i].m_Id = "";
                                        m_thermoWidget.Labels[i].m_Precision = 0;
                                        m_thermoWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_thermoWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_thermoWidget.Labels[i].m_wgtCfgDlg = null;

                                        // The label is removed from thermopanel before it is
                                        // disposed. Nulling the slot afterwards lets the rebuild
                                        // fill it afresh.
                                        m_thermoWidget.thermopanel.Controls.Remove(m_thermoWidget.Labels[i]);
                                        m_thermoWidget.Labels[i].Dispose();
                                        m_thermoWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must fit the large widget's Labels array,
                                    // whose length is set by that widget.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_thermoWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_thermoWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_thermoWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The label position is relative to thermopanel, the panel the
                                    // label is added to below.
                                    m_thermoWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font is built from its own three children,
                                    // independently of the thermometer's scale font.
                                    m_thermoWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_thermoWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_thermoWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // A non-integer precision throws here and stops the rebuild
                                    // partway through; labels already added stay on the panel.
                                    m_thermoWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_thermoWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_thermoWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_thermoWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // As before, the shared over-range box ends up showing the
                                    // last label's text.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_thermoWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_thermoWidget.thermopanel.Controls.Add(m_thermoWidget.Labels[labelIndex]);
                                }
                                break;
                            // Small seven-segment digital display: there is no scale. Positions 0
                            // to 11 under /Widget/SmallDigitalAnalog give three colours, id and
                            // name, alarm data, the widget's over-range text, activation,
                            // automatic precision and a fixed precision.
                            case (int)WidgetConfigDlg.Widget.SmallDigital:
                                // digitalAnalogWgt is the seven-segment control inside the small
                                // digital widget, and it receives the colours and the precision.
                                sanalog = m_smalldigitalWidget.digitalAnalogWgt;
                                // The settings struct is copied out through Digital_S and assigned
                                // back once the twelve positions have been read.
                                SmallDigitalWidget.Digital_Struct smallDS = m_smalldigitalWidget.Digital_S;
                                node = xmlDoc.SelectSingleNode("/Widget/SmallDigitalAnalog");
                                // outline colore (border is drawn outside)
                                innertext = node.ChildNodes.Item(0).InnerText;
                                // Position 0 is the outline colour, drawn outside the border, and
                                // it is shown in tickMajorcolorPicker. For this widget type the
                                // picker has nothing to do with ticks.
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                sanalog.Outline.Color = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // border color
                                innertext = node.ChildNodes.Item(1).InnerText;
                                // Position 1 is the border colour, shown in the picker that the
                                // thermometers use for tick text.
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                sanalog.Border.Color = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // segment color
                                innertext = node.ChildNodes.Item(2).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // Segment.ColorOn is the colour of the lit segments. The
                                // valuecolorPicker mirrors it.
                                sanalog.Segment.ColorOn = myColor;
                                valuecolorPicker.SelectedColor = myColor;

                                // id
                                innertext = node.ChildNodes.Item(3).InnerText;
                                // The tag id is stored but not shown. The digital layout has no
                                // min or max tags, because it has no scale.
                                smallDS.id = innertext;
                                // display name
                                innertext = node.ChildNodes.Item(4).InnerText;
                                smallDS.name = innertext;
                                // The display name appears in scaleIDtextBox, the same box the
                                // thermometers use for their name.
                                scaleIDtextBox.Text = innertext;
                                // internal alarm
                                innertext = node.ChildNodes.Item(5).InnerText;
                                // The internal-alarm flag comes before the setpoints in this
                                // layout, unlike the bar layout, where the flag is last.
                                smallDS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = smallDS.useInternalAlarm;
                                // high alarm SP
                                innertext = node.ChildNodes.Item(6).InnerText;
                                // The high setpoint is parsed with the current culture, and the
                                // box receives the raw file text.
                                smallDS.HAlarmSP = Double.Parse(innertext);
                                hAlarmSPtextBox.Text = innertext;
                                // low alarm SP
                                innertext = node.ChildNodes.Item(7).InnerText;
                                // The low setpoint is read from the next position, under the same
                                // parsing rules.
                                smallDS.LAlarmSP = Double.Parse(innertext);
                                lAlarmSPtextBox.Text = innertext;
                                // overange message
                                innertext = node.ChildNodes.Item(8).InnerText;
                                // The digital widget has its own over-range message. It goes into
                                // overangeTextBox, which is separate from the label over-range
                                // box.
                                smallDS.overangeMsg = innertext;
                                overangeTextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(9).InnerText;
                                // Activation is set on the widget, outside the settings struct.
                                m_smalldigitalWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_smalldigitalWidget.IsActivated;
                                // autoprecision
                                innertext = node.ChildNodes.Item(10).InnerText;
                                // AutoPrecision is a widget property. The check box mirrors it.
                                m_smalldigitalWidget.AutoPrecision = Boolean.Parse(innertext);
                                autoprecisioncheckBox.Checked = m_smalldigitalWidget.AutoPrecision;
                                // hide the manual precision since we have automatic checked
                                precisionlabel.Visible = !autoprecisioncheckBox.Checked;
                                precisionnumericUpDown.Visible = !autoprecisioncheckBox.Checked;
                                // precision
                                innertext = node.ChildNodes.Item(11).InnerText;
                                // The stored precision is applied even when automatic precision is
                                // on. It must parse as an integer.
                                m_smalldigitalWidget.digitalAnalogWgt.Precision = Int32.Parse(innertext);
                                // The spinner is filled from the control's Precision rather than
                                // from the file text, so it shows the value the control actually
                                // holds. A value outside the spinner's Minimum to Maximum range
                                // throws, and the catch ends the load before the settings are
                                // written back.
                                precisionnumericUpDown.Value = m_smalldigitalWidget.digitalAnalogWgt.Precision;

                                // Store the settings
                                m_smalldigitalWidget.Digital_S = smallDS;

                                // remove any labels on the widget
                                for (i = 0; i < m_smalldigitalWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_smalldigitalWidget.Labels[i] != null)
                                    {
                                        // Old labels are reset and unlinked in the same way as for
                                        // the thermometers.
                                        m_smalldigitalWidget.Labels[i].m_Index = -1;
                                        m_smalldigitalWidget.Labels[i].m_Name = "";
                                        m_smalldigitalWidget.Labels[i].m_Id = "";
                                        m_smalldigitalWidget.Labels[i].m_Precision = 0;
                                        m_smalldigitalWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_smalldigitalWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_smalldigitalWidget.Labels[i].m_wgtCfgDlg = null;

                                        // The labels here live on digitalpanel, so they are
                                        // removed from that panel.
                                        m_smalldigitalWidget.digitalpanel.Controls.Remove(m_smalldigitalWidget.Labels[i]);
                                        m_smalldigitalWidget.Labels[i].Dispose();
                                        m_smalldigitalWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must be inside the small digital widget's
                                    // Labels array.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_smalldigitalWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_smalldigitalWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_smalldigitalWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to digitalpanel.
                                    m_smalldigitalWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font follows the same style-word rules as the
                                    // widget fonts.
                                    m_smalldigitalWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_smalldigitalWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_smalldigitalWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // The label's own precision is separate from the seven-segment
                                    // precision set above.
                                    m_smalldigitalWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    // Child 10 becomes the inner label's text.
                                    m_smalldigitalWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    // Width and height come from children 11 and 12.
                                    m_smalldigitalWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_smalldigitalWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // The label over-range box is separate from the widget's
                                    // overangeTextBox filled above.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_smalldigitalWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_smalldigitalWidget.digitalpanel.Controls.Add(m_smalldigitalWidget.Labels[labelIndex]);
                                }
                                break;
                            // Large seven-segment digital display: the same twelve-position layout
                            // as the small one, read from /Widget/LargeDigitalAnalog and applied
                            // to m_digitalWidget. Its labels live on panelDigital.
                            case (int)WidgetConfigDlg.Widget.LargeDigital:
                                // The large widget's seven-segment control receives the colours
                                // and the precision.
                                sanalog = m_digitalWidget.digitalAnalogWgt;
                                // The settings are copied into dgts and assigned back after
                                // position 11.
                                LargeDigitalWidget.Digital_Struct dgts = m_digitalWidget.Digital_S;
                                // The element name must match exactly. A file saved for the small
                                // digital widget is rejected by the null node that results.
                                node = xmlDoc.SelectSingleNode("/Widget/LargeDigitalAnalog");
                                // outline colore (border is drawn outside)
                                innertext = node.ChildNodes.Item(0).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The outline colour is mirrored into tickMajorcolorPicker, as in
                                // the small digital case.
                                sanalog.Outline.Color = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // border color
                                innertext = node.ChildNodes.Item(1).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The border colour goes into the picker that the thermometers use
                                // for tick text.
                                sanalog.Border.Color = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // segment color
                                innertext = node.ChildNodes.Item(2).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The lit-segment colour goes into valuecolorPicker.
                                sanalog.Segment.ColorOn = myColor;
                                valuecolorPicker.SelectedColor = myColor;

                                // id
                                innertext = node.ChildNodes.Item(3).InnerText;
                                dgts.id = innertext;
                                // display name
                                innertext = node.ChildNodes.Item(4).InnerText;
                                dgts.name = innertext;
                                // The display name is shown. The id at position 3 is kept in the
                                // struct only.
                                scaleIDtextBox.Text = innertext;
                                // internal alarm
                                innertext = node.ChildNodes.Item(5).InnerText;
                                // The alarm flag and both setpoints follow at positions 5 to 7.
                                dgts.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = dgts.useInternalAlarm;
                                // high alarm SP
                                innertext = node.ChildNodes.Item(6).InnerText;
                                // The raw text of the high setpoint stays in the box, and the
                                // parsed double goes into the struct.
                                dgts.HAlarmSP = Double.Parse(innertext);
                                hAlarmSPtextBox.Text = innertext;
                                // low alarm SP
                                innertext = node.ChildNodes.Item(7).InnerText;
                                dgts.LAlarmSP = Double.Parse(innertext);
                                lAlarmSPtextBox.Text = innertext;
                                // overange message
                                innertext = node.ChildNodes.Item(8).InnerText;
                                // The widget-level over-range message is shown in overangeTextBox.
                                dgts.overangeMsg = innertext;
                                overangeTextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(9).InnerText;
                                // Activation is applied to m_digitalWidget directly.
                                m_digitalWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_digitalWidget.IsActivated;
                                // autoprecision
                                innertext = node.ChildNodes.Item(10).InnerText;
                                // Automatic precision is read before the fixed precision, and it
                                // controls whether the fixed precision is visible at all.
                                m_digitalWidget.AutoPrecision = Boolean.Parse(innertext);
                                autoprecisioncheckBox.Checked = m_digitalWidget.AutoPrecision;
                                // hide the manual precision since we have automatic checked
                                precisionlabel.Visible = !autoprecisioncheckBox.Checked;
                                precisionnumericUpDown.Visible = !autoprecisioncheckBox.Checked;
                                // precision
                                innertext = node.ChildNodes.Item(11).InnerText;
                                // The precision must parse as an integer. The spinner then takes
                                // the control's value, and an out-of-range value throws into the
                                // catch.
                                m_digitalWidget.digitalAnalogWgt.Precision = Int32.Parse(innertext);
                                precisionnumericUpDown.Value = m_digitalWidget.digitalAnalogWgt.Precision;
                                // Store the settings
                                m_digitalWidget.Digital_S = dgts;
                                // remove any labels on the widget
                                for (i = 0; i < m_digitalWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_digitalWidget.Labels[i] != null)
                                    {
                                        // Each old label on the large digital widget is reset and
                                        // unlinked before removal.
                                        m_digitalWidget.Labels[i].m_Index = -1;
                                        m_digitalWidget.Labels[i].m_Name = "";
                                        m_digitalWidget.Labels[i].m_Id = "";
                                        m_digitalWidget.Labels[i].m_Precision = 0;
                                        m_digitalWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_digitalWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_digitalWidget.Labels[i].m_wgtCfgDlg = null;

                                        // The large digital widget keeps its labels on
                                        // panelDigital, not on digitalpanel.
                                        m_digitalWidget.panelDigital.Controls.Remove(m_digitalWidget.Labels[i]);
                                        m_digitalWidget.Labels[i].Dispose();
                                        m_digitalWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must be within the large widget's Labels
                                    // array; an invalid slot stops the rebuild.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_digitalWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_digitalWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_digitalWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to panelDigital.
                                    m_digitalWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font comes from the label's own children 4 to 6.
                                    m_digitalWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_digitalWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_digitalWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // The label's precision must be an integer.
                                    m_digitalWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_digitalWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_digitalWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_digitalWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // The shared label over-range box keeps the last label's text.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_digitalWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_digitalWidget.panelDigital.Controls.Add(m_digitalWidget.Labels[labelIndex]);
                                }
                                break;
                            // Small double display: positions 0 to 14 under
                            // /Widget/SmallDisplayDouble give back, border and value colours, a
                            // font, id and name, alarm data, over-range text, activation,
                            // automatic precision and a fixed precision.
                            case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                                // displayDoubleCtl is the numeric display control inside the small
                                // widget.
                                display = m_smalldoubleWidget.displayDoubleCtl;
                                // The settings are copied into smalldoubleS and assigned back
                                // after the last position.
                                SmallDisplayDoubleWidget.Digital_Struct smalldoubleS = m_smalldoubleWidget.Digital_S;
                                // This layout has a font at positions 3 to 5, so its later
                                // positions are three higher than in the digital layout.
                                node = xmlDoc.SelectSingleNode("/Widget/SmallDisplayDouble");
                                // back color
                                innertext = node.ChildNodes.Item(0).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The back colour is shown in tickMajorcolorPicker, another reuse
                                // of that picker for an unrelated property.
                                display.BackColor = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // border color
                                innertext = node.ChildNodes.Item(1).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The border colour goes to the picker that the thermometers use
                                // for tick text.
                                display.Border.Color = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // value color
                                innertext = node.ChildNodes.Item(2).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The value colour is the display's ForeColor, mirrored in
                                // valuecolorPicker.
                                display.ForeColor = myColor;
                                valuecolorPicker.SelectedColor = myColor;
                                // font for display group
                                fontname = node.ChildNodes.Item(3).InnerText;
                                // The display font size is parsed with DefaultCulture, like every
                                // font size in this method.
                                fontSize = float.Parse(node.ChildNodes.Item(4).InnerText, DefaultCulture);
                                fontStyle = node.ChildNodes.Item(5).InnerText;
                                fs = FontStyle.Regular;
                                // Exact, case-sensitive matches only. Any other style word keeps
                                // Regular.
                                if (fontStyle == "Bold")
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (fontStyle == "Italic")
                                {
                                    fs = FontStyle.Italic;
                                }
                                else if (fontStyle == "Regular")
                                {
                                    fs = FontStyle.Regular;
                                }
                                // The text box reports the stored family, size and style word.
                                scaleFonttextBox.Text = fontname + ", " + fontSize.ToString() + "pt, " + fontStyle;
                                // The new Font replaces the display's current font.
                                display.Font = (new System.Drawing.Font(fontname, fontSize, fs));

                                // id
                                innertext = node.ChildNodes.Item(6).InnerText;
                                // The id is stored at position 6 and is not shown.
                                smalldoubleS.id = innertext;
                                // name
                                innertext = node.ChildNodes.Item(7).InnerText;
                                smalldoubleS.name = innertext;
                                // The display name goes into the shared name box.
                                scaleIDtextBox.Text = innertext;
                                // internal alarm
                                innertext = node.ChildNodes.Item(8).InnerText;
                                // The internal-alarm flag sits at position 8 in this layout.
                                smalldoubleS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = smalldoubleS.useInternalAlarm;
                                // high alarm SP
                                innertext = node.ChildNodes.Item(9).InnerText;
                                // The setpoints at positions 9 and 10 use current-culture parsing.
                                smalldoubleS.HAlarmSP = Double.Parse(innertext);
                                hAlarmSPtextBox.Text = innertext;
                                // low alarm SP
                                innertext = node.ChildNodes.Item(10).InnerText;
                                smalldoubleS.LAlarmSP = Double.Parse(innertext);
                                lAlarmSPtextBox.Text = innertext;
                                // overange message
                                innertext = node.ChildNodes.Item(11).InnerText;
                                // The widget-level over-range text is shown in overangeTextBox.
                                smalldoubleS.overangeMsg = innertext;
                                overangeTextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(12).InnerText;
                                // Activation is set on the widget at position 12.
                                m_smalldoubleWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_smalldoubleWidget.IsActivated;
                                // autoprecision
                                innertext = node.ChildNodes.Item(13).InnerText;
                                // Automatic precision at position 13 drives the visibility of the
                                // manual precision controls.
                                m_smalldoubleWidget.AutoPrecision = Boolean.Parse(innertext);
                                autoprecisioncheckBox.Checked = m_smalldoubleWidget.AutoPrecision;
                                // hide the manual precision since we have automatic checked
                                precisionlabel.Visible = !autoprecisioncheckBox.Checked;
                                precisionnumericUpDown.Visible = !autoprecisioncheckBox.Checked;
                                // precision
                                innertext = node.ChildNodes.Item(14).InnerText;
                                // On this control the precision lives in TextFormatting rather
                                // than directly on the control.
                                display.TextFormatting.Precision = Int32.Parse(innertext);
                                // The spinner reads the value back from the control. A value
                                // outside the spinner's range throws before the settings
                                // write-back.
                                precisionnumericUpDown.Value = display.TextFormatting.Precision;

                                // store the result
                                m_smalldoubleWidget.Digital_S = smalldoubleS;

                                // remove any labels on the widget
                                for (i = 0; i < m_smalldoubleWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_smalldoubleWidget.Labels[i] != null)
                                    {
                                        // The old labels are reset before they leave panelDisplay.
                                        m_smalldoubleWidget.Labels[i].m_Index = -1;
                                        m_smalldoubleWidget.Labels[i].m_Name = "";
                                        m_smalldoubleWidget.Labels[i].m_Id = "";
                                        m_smalldoubleWidget.Labels[i].m_Precision = 0;
                                        m_smalldoubleWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_smalldoubleWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_smalldoubleWidget.Labels[i].m_wgtCfgDlg = null;

                                        // The small double widget's labels live on panelDisplay.
                                        m_smalldoubleWidget.panelDisplay.Controls.Remove(m_smalldoubleWidget.Labels[i]);
                                        m_smalldoubleWidget.Labels[i].Dispose();
                                        m_smalldoubleWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must fit the small double widget's Labels
                                    // array.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_smalldoubleWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_smalldoubleWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_smalldoubleWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to panelDisplay.
                                    m_smalldoubleWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label's font is independent of the display font set
                                    // above.
                                    m_smalldoubleWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_smalldoubleWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_smalldoubleWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // The label's precision is parsed as an integer.
                                    m_smalldoubleWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_smalldoubleWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_smalldoubleWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_smalldoubleWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // Several labels overwrite one another in the shared
                                    // over-range box; the last one wins.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_smalldoubleWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_smalldoubleWidget.panelDisplay.Controls.Add(m_smalldoubleWidget.Labels[labelIndex]);
                                }
                                break;
                            // Large double display: the same fifteen-position layout as the small
                            // one, read from /Widget/LargeDisplayDouble and applied to
                            // m_doubleWidget.
                            case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                                // This is the large widget's numeric display control.
                                display = m_doubleWidget.displayDoubleCtl;
                                // The settings are copied into doubleS and assigned back after the
                                // last position.
                                LargeDisplayDoubleWidget.Digital_Struct doubleS = m_doubleWidget.Digital_S;
                                // A missing element gives a null node, and the exception is
                                // absorbed by the catch.
                                node = xmlDoc.SelectSingleNode("/Widget/LargeDisplayDouble");
                                // back color
                                innertext = node.ChildNodes.Item(0).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The back colour is mirrored in tickMajorcolorPicker.
                                display.BackColor = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // border color
                                innertext = node.ChildNodes.Item(1).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The border colour is mirrored in tickmajorforecolorPicker.
                                display.Border.Color = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // value color
                                innertext = node.ChildNodes.Item(2).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The value colour goes to ForeColor and valuecolorPicker.
                                display.ForeColor = myColor;
                                valuecolorPicker.SelectedColor = myColor;
                                // font for display group
                                fontname = node.ChildNodes.Item(3).InnerText;
                                // The font size is parsed with DefaultCulture.
                                fontSize = float.Parse(node.ChildNodes.Item(4).InnerText, DefaultCulture);
                                fontStyle = node.ChildNodes.Item(5).InnerText;
                                fs = FontStyle.Regular;
                                // Unrecognised style text leaves fs at Regular.
                                if (fontStyle == "Bold")
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (fontStyle == "Italic")
                                {
                                    fs = FontStyle.Italic;
                                }
                                else if (fontStyle == "Regular")
                                {
                                    fs = FontStyle.Regular;
                                }
                                // The text box shows the raw font description from the file.
                                scaleFonttextBox.Text = fontname + ", " + fontSize.ToString() + "pt, " + fontStyle;
                                display.Font = (new System.Drawing.Font(fontname, fontSize, fs));
                                // id
                                innertext = node.ChildNodes.Item(6).InnerText;
                                // The id is stored only in the struct.
                                doubleS.id = innertext;
                                // name
                                innertext = node.ChildNodes.Item(7).InnerText;
                                doubleS.name = innertext;
                                // The name appears in scaleIDtextBox.
                                scaleIDtextBox.Text = innertext;
                                // internal alarm
                                innertext = node.ChildNodes.Item(8).InnerText;
                                // The internal-alarm flag is mirrored into the shared check box.
                                doubleS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = doubleS.useInternalAlarm;
                                // high alarm SP
                                innertext = node.ChildNodes.Item(9).InnerText;
                                // The high setpoint's text goes to the box, and the parsed value
                                // goes to the struct.
                                doubleS.HAlarmSP = Double.Parse(innertext);
                                hAlarmSPtextBox.Text = innertext;
                                // low alarm SP
                                innertext = node.ChildNodes.Item(10).InnerText;
                                // The low setpoint is stored the same way.
                                doubleS.LAlarmSP = Double.Parse(innertext);
                                lAlarmSPtextBox.Text = innertext;
                                // overange message
                                innertext = node.ChildNodes.Item(11).InnerText;
                                // The over-range message is shown in overangeTextBox.
                                doubleS.overangeMsg = innertext;
                                overangeTextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(12).InnerText;
                                // Activation is applied directly to m_doubleWidget.
                                m_doubleWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_doubleWidget.IsActivated;
                                // autoprecision
                                innertext = node.ChildNodes.Item(13).InnerText;
                                // Automatic precision is read before the manual precision is
                                // applied.
                                m_doubleWidget.AutoPrecision = Boolean.Parse(innertext);
                                autoprecisioncheckBox.Checked = m_doubleWidget.AutoPrecision;
                                // hide the manual precision since we have automatic checked
                                precisionlabel.Visible = !autoprecisioncheckBox.Checked;
                                precisionnumericUpDown.Visible = !autoprecisioncheckBox.Checked;
                                // precision
                                innertext = node.ChildNodes.Item(14).InnerText;
                                // The fixed precision is applied through TextFormatting, as in the
                                // small double case.
                                display.TextFormatting.Precision = Int32.Parse(innertext);
                                // The spinner mirrors the value the control holds; an out-of-range
                                // value throws.
                                precisionnumericUpDown.Value = display.TextFormatting.Precision;

                                // store the result
                                m_doubleWidget.Digital_S = doubleS;

                                // remove any labels on the widget
                                for (i = 0; i < m_doubleWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_doubleWidget.Labels[i] != null)
                                    {
                                        // Each old label is reset and unlinked before removal from
                                        // panelDisplay.
                                        m_doubleWidget.Labels[i].m_Index = -1;
                                        m_doubleWidget.Labels[i].m_Name = "";
                                        m_doubleWidget.Labels[i].m_Id = "";
                                        m_doubleWidget.Labels[i].m_Precision = 0;
                                        m_doubleWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_doubleWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_doubleWidget.Labels[i].m_wgtCfgDlg = null;

                                        // The label is taken off the large widget's panelDisplay,
                                        // then disposed and freed.
                                        m_doubleWidget.panelDisplay.Controls.Remove(m_doubleWidget.Labels[i]);
                                        m_doubleWidget.Labels[i].Dispose();
                                        m_doubleWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number is checked only by the array access itself.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_doubleWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_doubleWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_doubleWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to panelDisplay.
                                    m_doubleWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font is built from children 4 to 6.
                                    m_doubleWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_doubleWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_doubleWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // Precision text must be an integer.
                                    m_doubleWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_doubleWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_doubleWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_doubleWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // The last label's over-range text remains in the box.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_doubleWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_doubleWidget.panelDisplay.Controls.Add(m_doubleWidget.Labels[labelIndex]);
                                }
                                break;
                            // Small bar gauge: positions 0 to 22 under /Widget/SmallBar give the
                            // OPC flag, min, max, four colours, a font, three colour-section
                            // colours, two setpoints, tag ids and names, activation and the
                            // internal-alarm flag.
                            case (int)WidgetConfigDlg.Widget.SmallBar:
                                // gaugeLinear is the linear gauge inside the small bar widget. Its
                                // ScaleRange, ColorSections and Pointers are set below.
                                gaugelinear = m_smallbarWidget.gaugeLinear;
                                // The settings are copied into smallBS and assigned back after
                                // position 22.
                                SmallBarWidget.Bar_struct smallBS = m_smallbarWidget.Bar_S;
                                node = xmlDoc.SelectSingleNode("/Widget/SmallBar");
                                // useOpcItem
                                innertext = node.ChildNodes.Item(0).InnerText;
                                // The bar has the same OPC-limit flag as the thermometers, and it
                                // also decides what the min and max boxes show.
                                b = Boolean.Parse(innertext);
                                smallBS.useOPCItem = b;
                                minmaxcheckBox.Checked = b;
                                // minimum
                                innertext = node.ChildNodes.Item(1).InnerText;
                                // The minimum is parsed with the current culture.
                                d = Double.Parse(innertext);
                                if (!b)
                                {
                                    // In fixed-limit mode the stored minimum becomes the gauge
                                    // minimum.
                                    gaugelinear.ScaleRange.Min = d;
                                    mintextBox.Text = innertext;
                                }
                                else
                                {
                                    // OPC mode starts the gauge at 0 and blanks the min box.
                                    gaugelinear.ScaleRange.Min = 0;
                                    mintextBox.Text = "";
                                }
                                // maximum
                                innertext = node.ChildNodes.Item(2).InnerText;
                                d1 = Double.Parse(innertext);
                                if (!b)
                                {
                                    // For example, a stored min of 0 and max of 100 gives a span
                                    // of 100.
                                    gaugelinear.ScaleRange.Span = d1 - d;
                                    maxtextBox.Text = innertext;
                                }
                                else
                                {
                                    // In OPC mode the span is 100 minus the parsed stored minimum.
                                    d1 = 100;
                                    gaugelinear.ScaleRange.Span = d1 - d;
                                    maxtextBox.Text = "";
                                }
                                // tickmajor
                                innertext = node.ChildNodes.Item(3).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The major tick colour is stored first, as in the thermometer
                                // layout.
                                gaugelinear.ScaleDisplay.TickMajor.Color = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // font fortick major
                                innertext = node.ChildNodes.Item(4).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // For the gauge, the tick-text colour is applied to the whole
                                // control's ForeColor, not to a TickMajor property as on the
                                // thermometers.
                                gaugelinear.ForeColor = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // tick minor
                                innertext = node.ChildNodes.Item(5).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The minor tick colour comes third.
                                gaugelinear.ScaleDisplay.TickMinor.Color = myColor;
                                tickminorcolorPicker.SelectedColor = myColor;
                                // needle
                                innertext = node.ChildNodes.Item(6).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The "needle" colour goes to Pointers[0], so the gauge must
                                // already have at least one pointer.
                                gaugelinear.Pointers[0].Color = myColor;
                                valuecolorPicker.SelectedColor = myColor;
                                fontname = node.ChildNodes.Item(7).InnerText;
                                // The scale font occupies positions 7 to 9, and the size uses
                                // DefaultCulture.
                                fontSize = float.Parse(node.ChildNodes.Item(8).InnerText, DefaultCulture);
                                fontStyle = node.ChildNodes.Item(9).InnerText;
                                fs = FontStyle.Regular;
                                // Only exact style words are recognised; anything else stays
                                // Regular.
                                if (fontStyle == "Bold")
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (fontStyle == "Italic")
                                {
                                    fs = FontStyle.Italic;
                                }
                                else if (fontStyle == "Regular")
                                {
                                    fs = FontStyle.Regular;
                                }
                                // The text box shows the raw font description.
                                scaleFonttextBox.Text = fontname + ", " + fontSize.ToString() + "pt, " + fontStyle;
                                // The font is replaced on the gauge as a whole.
                                gaugelinear.Font = (new System.Drawing.Font(fontname, fontSize, fs));
                                // color section colors
                                innertext = node.ChildNodes.Item(10).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // ColorSections must already hold at least three sections, or
                                // these index accesses throw.
                                gaugelinear.ColorSections[2].Color = myColor;
                                innertext = node.ChildNodes.Item(11).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                gaugelinear.ColorSections[1].Color = myColor;
                                innertext = node.ChildNodes.Item(12).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                gaugelinear.ColorSections[0].Color = myColor;
                                // colorsection alarm setpoints
                                innertext = node.ChildNodes.Item(13).InnerText;
                                // Position 13 is the high setpoint. It is the boundary where
                                // section 1 stops and section 2 starts.
                                double d3 = Double.Parse(innertext);
                                m_smallbarWidget.gaugeLinear.ColorSections[2].Start = d3;
                                m_smallbarWidget.gaugeLinear.ColorSections[1].Stop = d3;
                                // The high setpoint is shown in hAlarmSPtextBox. On the bar it is
                                // not stored in the settings struct; it lives in the colour
                                // sections.
                                hAlarmSPtextBox.Text = innertext;
                                innertext = node.ChildNodes.Item(14).InnerText;
                                // Position 14 is the low setpoint, where section 0 stops and
                                // section 1 starts.
                                d3 = Double.Parse(innertext);
                                m_smallbarWidget.gaugeLinear.ColorSections[0].Stop = d3;
                                m_smallbarWidget.gaugeLinear.ColorSections[1].Start = d3;
                                // Section 2 runs up to the scale maximum, which is computed from
                                // the Min and Span set earlier, so the range must be applied
                                // before this line. With min 0, span 100, low 20 and high 80, the
                                // sections cover up to 20, 20 to 80 and 80 to 100.
                                m_smallbarWidget.gaugeLinear.ColorSections[2].Stop = m_smallbarWidget.gaugeLinear.ScaleRange.Max;
                                // The low setpoint's raw text goes to the shared low-setpoint box.
                                lAlarmSPtextBox.Text = innertext;
                                // id
                                innertext = node.ChildNodes.Item(15).InnerText;
                                // The id at position 15 stays in the struct.
                                smallBS.id = innertext;
                                // name
                                innertext = node.ChildNodes.Item(16).InnerText;
                                smallBS.name = innertext;
                                // The display name appears in scaleIDtextBox.
                                scaleIDtextBox.Text = innertext;
                                // min id
                                innertext = node.ChildNodes.Item(17).InnerText;
                                // The min tag id is kept whatever the mode.
                                smallBS.minId = innertext;
                                // min name
                                innertext = node.ChildNodes.Item(18).InnerText;
                                smallBS.minName = innertext;
                                // In OPC mode the min box shows the min tag name.
                                if (b)
                                    mintextBox.Text = innertext;
                                // max id
                                innertext = node.ChildNodes.Item(19).InnerText;
                                // The max tag id is stored in the struct.
                                smallBS.maxId = innertext;
                                // max name
                                innertext = node.ChildNodes.Item(20).InnerText;
                                smallBS.maxName = innertext;
                                // In OPC mode the max box shows the max tag name.
                                if (b)
                                    maxtextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(21).InnerText;
                                // In this layout activation comes before the alarm flag, the
                                // reverse of the thermometer order, so files must follow it
                                // exactly.
                                m_smallbarWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_smallbarWidget.IsActivated;
                                // internal alarm enable
                                innertext = node.ChildNodes.Item(22).InnerText;
                                // The internal-alarm flag is the last position, 22.
                                smallBS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = smallBS.useInternalAlarm;
                                
                                // store the result
                                m_smallbarWidget.Bar_S = smallBS;

                                // remove any labels on the widget
                                for (i = 0; i < m_smallbarWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_smallbarWidget.Labels[i] != null)
                                    {
                                        // Old labels are reset and unlinked before removal from
                                        // panelBar.
                                        m_smallbarWidget.Labels[i].m_Index = -1;
                                        m_smallbarWidget.Labels[i].m_Name = "";
                                        m_smallbarWidget.Labels[i].m_Id = "";
                                        m_smallbarWidget.Labels[i].m_Precision = 0;
                                        m_smallbarWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_smallbarWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_smallbarWidget.Labels[i].m_wgtCfgDlg = null;

                                        // The small bar's labels live on panelBar.
                                        m_smallbarWidget.panelBar.Controls.Remove(m_smallbarWidget.Labels[i]);
                                        m_smallbarWidget.Labels[i].Dispose();
                                        m_smallbarWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must be inside the small bar's Labels array.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_smallbarWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_smallbarWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_smallbarWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to panelBar.
                                    m_smallbarWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font is built from the label's own three children.
                                    m_smallbarWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_smallbarWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_smallbarWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // The label's precision is an integer parse.
                                    m_smallbarWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_smallbarWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_smallbarWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_smallbarWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // The label over-range box ends with the last label's text.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_smallbarWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_smallbarWidget.panelBar.Controls.Add(m_smallbarWidget.Labels[labelIndex]);
                                }
                                break;
                            // Large bar gauge: the same twenty-three-position layout as the small
                            // bar, read from /Widget/LargeBar and applied to m_barWidget.
                            case (int)WidgetConfigDlg.Widget.LargeBar:
                                // This is the large widget's linear gauge.
                                gaugelinear = m_barWidget.gaugeLinear;
                                // The struct type comes from LargeBarWiget. Its values are copied
                                // into largeBS and assigned back after position 22.
                                LargeBarWiget.Bar_struct largeBS = m_barWidget.Bar_S;
                                node = xmlDoc.SelectSingleNode("/Widget/LargeBar");
                                // useOpcItem
                                innertext = node.ChildNodes.Item(0).InnerText;
                                // The OPC flag controls the scale and the min and max boxes.
                                b = Boolean.Parse(innertext);
                                largeBS.useOPCItem = b;
                                minmaxcheckBox.Checked = b;
                                // minimum
                                innertext = node.ChildNodes.Item(1).InnerText;
                                // The minimum is parsed with the current culture and is needed for
                                // the span in both modes.
                                d = Double.Parse(innertext);
                                if (!b)
                                {
                                    // In fixed mode the stored minimum sets the gauge minimum.
                                    gaugelinear.ScaleRange.Min = d;
                                    mintextBox.Text = innertext;
                                }
                                else
                                {
                                    // In OPC mode the gauge minimum is 0 and the min box is
                                    // blanked.
                                    gaugelinear.ScaleRange.Min = 0;
                                    mintextBox.Text = "";
                                }
                                // maximum
                                innertext = node.ChildNodes.Item(2).InnerText;
                                d1 = Double.Parse(innertext);
                                if (!b)
                                {
                                    // The span is the stored max minus the stored min; for
                                    // example, 50 and 150 give 100.
                                    gaugelinear.ScaleRange.Span = d1 - d;
                                    maxtextBox.Text = innertext;
                                }
                                else
                                {
                                    // In OPC mode the span is 100 minus the parsed stored minimum.
                                    d1 = 100;
                                    gaugelinear.ScaleRange.Span = d1 - d;
                                    maxtextBox.Text = "";
                                }
                                // tickmajor
                                innertext = node.ChildNodes.Item(3).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The major tick colour also fills tickMajorcolorPicker.
                                gaugelinear.ScaleDisplay.TickMajor.Color = myColor;
                                tickMajorcolorPicker.SelectedColor = myColor;
                                // font fortick major
                                innertext = node.ChildNodes.Item(4).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The tick-text colour is applied as the gauge's ForeColor.
                                gaugelinear.ForeColor = myColor;
                                tickmajorforecolorPicker.SelectedColor = myColor;
                                // tick minor
                                innertext = node.ChildNodes.Item(5).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The minor tick colour is applied to ScaleDisplay.TickMinor.
                                gaugelinear.ScaleDisplay.TickMinor.Color = myColor;
                                tickminorcolorPicker.SelectedColor = myColor;
                                // needle
                                innertext = node.ChildNodes.Item(6).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                // The first pointer takes the needle colour.
                                gaugelinear.Pointers[0].Color = myColor;
                                valuecolorPicker.SelectedColor = myColor;
                                fontname = node.ChildNodes.Item(7).InnerText;
                                // The font size uses DefaultCulture.
                                fontSize = float.Parse(node.ChildNodes.Item(8).InnerText, DefaultCulture);
                                fontStyle = node.ChildNodes.Item(9).InnerText;
                                fs = FontStyle.Regular;
                                // Unmatched style text gives Regular.
                                if (fontStyle == "Bold")
                                {
                                    fs = FontStyle.Bold;
                                }
                                else if (fontStyle == "Italic")
                                {
                                    fs = FontStyle.Italic;
                                }
                                else if (fontStyle == "Regular")
                                {
                                    fs = FontStyle.Regular;
                                }
                                // The text box shows the file's font description.
                                scaleFonttextBox.Text = fontname + ", " + fontSize.ToString() + "pt, " + fontStyle;
                                // The new font applies to the whole gauge.
                                gaugelinear.Font = (new System.Drawing.Font(fontname, fontSize, fs));
                                // color section colors
                                innertext = node.ChildNodes.Item(10).InnerText;
                                // The section colours are read in reverse index order: 2, then 1,
                                // then 0.
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                gaugelinear.ColorSections[2].Color = myColor;
                                innertext = node.ChildNodes.Item(11).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                gaugelinear.ColorSections[1].Color = myColor;
                                innertext = node.ChildNodes.Item(12).InnerText;
                                myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                gaugelinear.ColorSections[0].Color = myColor;
                                // colorsection alarm setpoints
                                innertext = node.ChildNodes.Item(13).InnerText;
                                // The high setpoint marks the start of section 2 and the stop of
                                // section 1.
                                double d4 = Double.Parse(innertext);
                                m_barWidget.gaugeLinear.ColorSections[2].Start = d4;
                                m_barWidget.gaugeLinear.ColorSections[1].Stop = d4;
                                hAlarmSPtextBox.Text = innertext;
                                innertext = node.ChildNodes.Item(14).InnerText;
                                // The low setpoint marks the stop of section 0 and the start of
                                // section 1.
                                d4 = Double.Parse(innertext);
                                m_barWidget.gaugeLinear.ColorSections[0].Stop = d4;
                                m_barWidget.gaugeLinear.ColorSections[1].Start = d4;
                                // Section 2 is stretched to the current scale maximum, which
                                // depends on the Min and Span set above.
                                m_barWidget.gaugeLinear.ColorSections[2].Stop = m_barWidget.gaugeLinear.ScaleRange.Max;
                                // The low setpoint's text is mirrored in the shared box. As on the
                                // small bar, it is not stored in the struct.
                                lAlarmSPtextBox.Text = innertext;
                                // id
                                innertext = node.ChildNodes.Item(15).InnerText;
                                // The id is kept in the struct only.
                                largeBS.id = innertext;
                                // name
                                innertext = node.ChildNodes.Item(16).InnerText;
                                largeBS.name = innertext;
                                // The name is shown in scaleIDtextBox.
                                scaleIDtextBox.Text = innertext;
                                // min id
                                innertext = node.ChildNodes.Item(17).InnerText;
                                // The min tag id is stored whatever the mode.
                                largeBS.minId = innertext;
                                // min name
                                innertext = node.ChildNodes.Item(18).InnerText;
                                largeBS.minName = innertext;
                                // OPC mode shows the min tag name in the min box.
                                if (b)
                                    mintextBox.Text = innertext;
                                // max id
                                innertext = node.ChildNodes.Item(19).InnerText;
                                // The max tag id is stored in the struct.
                                largeBS.maxId = innertext;
                                // max name
                                innertext = node.ChildNodes.Item(20).InnerText;
                                largeBS.maxName = innertext;
                                // OPC mode shows the max tag name in the max box.
                                if (b)
                                    maxtextBox.Text = innertext;
                                // update activate
                                innertext = node.ChildNodes.Item(21).InnerText;
                                // Activation at position 21 is applied directly to the widget.
                                m_barWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_barWidget.IsActivated;
                                // internal alarm enable
                                innertext = node.ChildNodes.Item(22).InnerText;
                                // The internal-alarm flag at position 22 is stored in the struct.
                                largeBS.useInternalAlarm = Boolean.Parse(innertext);
                                internalAlarmcheckBox.Checked = largeBS.useInternalAlarm;
                                // Store the settings
                                m_barWidget.Bar_S = largeBS;

                                // remove any labels on the widget
                                for (i = 0; i < m_barWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_barWidget.Labels[i] != null)
                                    {
                                        // Each old label is reset and unlinked before its removal
                                        // from panelBar.
                                        m_barWidget.Labels[i].m_Index = -1;
                                        m_barWidget.Labels[i].m_Name = "";
                                        m_barWidget.Labels[i].m_Id = "";
                                        m_barWidget.Labels[i].m_Precision = 0;
                                        m_barWidget.Labels[i].overangeMsg = "OverRange";
                                        if (m_barWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_barWidget.Labels[i].m_wgtCfgDlg = null;

                                        // Each old label is detached from the large bar's
                                        // panelBar, then disposed and its slot cleared.
                                        m_barWidget.panelBar.Controls.Remove(m_barWidget.Labels[i]);
                                        m_barWidget.Labels[i].Dispose();
                                        m_barWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must fit the large bar's Labels array.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_barWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_barWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_barWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to panelBar.
                                    m_barWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font follows the style-word rules.
                                    m_barWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_barWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_barWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // Precision text must parse as an integer.
                                    m_barWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_barWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_barWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_barWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // The last label's over-range text remains shown.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the widget configure dlg
                                    m_barWidget.Labels[labelIndex].m_wgtCfgDlg = this;
                                    // add the new label
                                    m_barWidget.panelBar.Controls.Add(m_barWidget.Labels[labelIndex]);
                                }
                                break;
                            // Trend plot: the existing channels are cleared, eight trend settings
                            // are read from /Widget/Trend, each Channel entry rebuilds one plot
                            // channel and one settings entry, the axis mode is shown on the trend
                            // tab, and then the labels are rebuilt.
                            case (int)WidgetConfigDlg.Widget.Trend:
                                // The trend settings come from the trend widget owned by
                                // m_trendTabCtl. The local is edited and assigned back twice: once
                                // after clearing and once after the rebuild.
                                TrendWidget.Trend_Struct trendS = m_trendTabCtl.m_trendWidget.Trend_S;
                                // trendplot is the plot control whose Channels collection is
                                // emptied and refilled.
                                Plot trend = m_trendTabCtl.m_trendWidget.trendplot;
                                // clear the channels
                                while (trend.Channels.Count > 0)
                                {
                                    // Each pass removes index 0 from both the settings list and
                                    // the plot, so the two lists stay in step. The loop is bounded
                                    // by the plot's count, which means Channel_S must hold at
                                    // least that many entries, or RemoveAt throws into the catch.
                                    trendS.Channel_S.RemoveAt(0);
                                    trend.Channels.RemoveAt(0);
                                }
                                // The emptied settings are assigned back before the rebuild, so if
                                // a later step throws, the widget is left with no channels rather
                                // than a half-replaced list.
                                m_trendTabCtl.m_trendWidget.Trend_S = trendS;
                                // reset the channel list
                                m_trendTabCtl.ChanneklistBox.Items.Clear();
                                // The selection is cleared before the items are removed. Setting
                                // SelectedIndex to -1 can raise the combo's own
                                // SelectedIndexChanged event.
                                m_trendTabCtl.ChannelscomboBox.SelectedIndex = -1;
                                m_trendTabCtl.ChannelscomboBox.Items.Clear();
                                // The trend element must be directly under the root. Its first
                                // eight children are read by position.
                                node = xmlDoc.SelectSingleNode("/Widget/Trend");
                                innertext = node.ChildNodes.Item(0).InnerText;
                                // Child 0 is the activation flag, applied to the trend widget and
                                // mirrored into activatecheckBox.
                                m_trendTabCtl.m_trendWidget.IsActivated = Boolean.Parse(innertext);
                                activatecheckBox.Checked = m_trendTabCtl.m_trendWidget.IsActivated;
                                innertext = node.ChildNodes.Item(1).InnerText;
                                // Child 1 is the display name, stored in the settings and shown on
                                // the trend tab.
                                trendS.DisplayName = innertext;
                                m_trendTabCtl.displayNametextBox.Text = innertext;
                                innertext = node.ChildNodes.Item(2).InnerText;
                                // Child 2 is the display style, stored as an integer index. The
                                // same number selects the style combo entry, so it must be a valid
                                // index there, or the assignment throws.
                                trendS.DisplayStyle = (Int32.Parse(innertext));
                                m_trendTabCtl.displayStylecomboBox.SelectedIndex = (Int32.Parse(innertext));
                                innertext = node.ChildNodes.Item(3).InnerText;
                                // The update rate is stored in milliseconds as a float parsed with
                                // DefaultCulture. It is truncated to an int for the timer
                                // interval, so "2500.9" gives 2500.
                                float vsec = float.Parse(innertext, DefaultCulture);
                                trendS.UpdateRate.Interval = ((int)(vsec));
                                // The text box shows seconds: 2500 ms becomes 2.5, which the "F"
                                // format displays as 2.50 in common cultures.
                                vsec /= 1000;
                                m_trendTabCtl.updateRatetextBox.Text = vsec.ToString("F");
                                innertext = node.ChildNodes.Item(4).InnerText;
                                vsec = float.Parse(innertext, DefaultCulture);
                                // Child 4 is the current-value timer interval in milliseconds,
                                // also truncated to an int.
                                trendS.CurrentTimer.Interval = ((int)vsec);
                                innertext = node.ChildNodes.Item(5).InnerText;
                                // Child 5 decides between rotating the Y axis through the channels
                                // and fixing it on one channel.
                                trendS.RotateYAxes = Boolean.Parse(innertext);
                                innertext = node.ChildNodes.Item(6).InnerText;
                                vsec = float.Parse(innertext, DefaultCulture);
                                // Child 6 is the rotation interval in milliseconds. It is stored
                                // even when rotation is off.
                                trendS.RotateTimer.Interval = ((int)vsec);
                                innertext = node.ChildNodes.Item(7).InnerText;
                                // Child 7 is the channel index used for the Y axis when rotation
                                // is off.
                                trendS.YAxesChannel = Int32.Parse(innertext);
                                // Find the channels that are to be added
                                nodeList1 = xmlDoc.SelectNodes("/Widget/Trend/Channels/Channel");
                                // i tracks the index of the channel just appended, because the
                                // channels are added in file order to an empty collection.
                                i = 0;
                                // clear the channels
                                trend.Channels.Clear();
                                // populate the widget with channels
                                foreach (XmlNode node1 in nodeList1)
                                {
                                    // Each Channel entry adds one PlotChannelTrace at the end.
                                    // After the add, index i refers to it.
                                    trend.Channels.Add(new PlotChannelTrace());
                                    // channel name
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The channel name goes to the plot and to both tab lists, so
                                    // each list position matches the plot channel index.
                                    trend.Channels[i].Name = innertext;
                                    m_trendTabCtl.ChanneklistBox.Items.Add(innertext);
                                    m_trendTabCtl.ChannelscomboBox.Items.Add(innertext);
                                    // marker styles
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    // Only "Circle", "Square" and "Diamond" turn markers on, each
                                    // with its matching style.
                                    if (innertext == "Circle")
                                    {
                                        trend.Channels.Trace[i].Markers.Visible = true;
                                        trend.Channels.Trace[i].Markers.Style = PlotMarkerStyle.msCircle;
                                    }
                                    else if (innertext == "Square")
                                    {
                                        trend.Channels.Trace[i].Markers.Visible = true;
                                        trend.Channels.Trace[i].Markers.Style = PlotMarkerStyle.msSquare;
                                    }
                                    else if (innertext == "Diamond")
                                    {
                                        trend.Channels.Trace[i].Markers.Visible = true;
                                        trend.Channels.Trace[i].Markers.Style = PlotMarkerStyle.msDiamond;
                                    }
                                    else
                                    {
                                        // Any other marker text, including an empty string, hides
                                        // the markers and leaves the style unchanged.
                                        trend.Channels.Trace[i].Markers.Visible = false;
                                    }
                                    // marker size
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    // The marker size must parse as an integer, even when the
                                    // markers are hidden.
                                    trend.Channels.Trace[i].Markers.Size = Int32.Parse(innertext);
                                    // trace style
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    // "Solid" and "Dot" are matched exactly. Any other value gives
                                    // a dashed pen.
                                    if (innertext == "Solid")
                                        trend.Channels.Trace[i].Trace.Style = PlotPenStyle.psSolid;
                                    else if (innertext == "Dot")
                                        trend.Channels.Trace[i].Trace.Style = PlotPenStyle.psDot;
                                    else
                                        trend.Channels.Trace[i].Trace.Style = PlotPenStyle.psDash;
                                    // trace thickness
                                    innertext = node1.ChildNodes.Item(4).InnerText;
                                    // The trace thickness is an integer.
                                    trend.Channels.Trace[i].Trace.Thickness = Int32.Parse(innertext);
                                    // trace color
                                    innertext = node1.ChildNodes.Item(5).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    // The trace colour uses the same hex ARGB conversion as the
                                    // widget colours.
                                    trend.Channels.Trace[i].Trace.Color = myColor;
                                    
                                    // trend channel struct
                                    TrendWidget.Channel_Struct chanS = new TrendWidget.Channel_Struct();
                                    // process variable tag
                                    innertext = node1.ChildNodes.Item(6).InnerText;
                                    // Child 6 is the process variable tag id.
                                    chanS.id = innertext;
                                    // display name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    // Child 7 is the channel display name kept in the struct,
                                    // separate from the trace name set above.
                                    chanS.name = innertext;
                                    // high alarm SP
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    // Unlike the widget setpoints, the channel setpoints are
                                    // floats parsed with DefaultCulture.
                                    chanS.HAlarmSP = float.Parse(innertext, DefaultCulture);
                                    // low alarm SP
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // The low setpoint follows the same rule.
                                    chanS.LAlarmSP = float.Parse(innertext, DefaultCulture);
                                    // alarm color
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    // Child 10 is the alarm colour, stored in the channel struct
                                    // and not applied to the trace here.
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    chanS.AlarmColor = myColor;
                                    // visibility
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    // One flag drives both Enabled and Visible, so a hidden
                                    // channel is also disabled.
                                    trend.Channels.Trace[i].Enabled = Boolean.Parse(innertext);
                                    trend.Channels.Trace[i].Visible = Boolean.Parse(innertext);
                                    // yaxis scale
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    // b is reused for the channel's OPC-limit flag.
                                    b = Boolean.Parse(innertext);
                                    chanS.useOPCItem = b;
                                    // y min and max changed
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    // In OPC mode the Y range is 0 to 100. Child 13 must still
                                    // exist, but it is parsed only in fixed mode.
                                    if (!b)
                                        chanS.YMin = float.Parse(innertext, DefaultCulture);
                                    else
                                        chanS.YMin = 0;
                                    // Child 14, the stored maximum, likewise has to be present but
                                    // is parsed only when fixed limits are used.
                                    innertext = node1.ChildNodes.Item(14).InnerText;
                                    if (!b)
                                    {
                                        // The stored maximum is parsed with DefaultCulture.
                                        chanS.YMax = float.Parse(innertext, DefaultCulture);
                                    }
                                    else
                                        chanS.YMax = 100;
                                    // min tags
                                    innertext = node1.ChildNodes.Item(15).InnerText;
                                    // The min tag id and name are stored in either mode.
                                    chanS.minId = innertext;
                                    innertext = node1.ChildNodes.Item(16).InnerText;
                                    chanS.minName = innertext;
                                    // max tags
                                    innertext = node1.ChildNodes.Item(17).InnerText;
                                    // The max tag id and name are stored in either mode.
                                    chanS.maxId = innertext;
                                    innertext = node1.ChildNodes.Item(18).InnerText;
                                    chanS.maxName = innertext;
                                    // internal alarm
                                    innertext = node1.ChildNodes.Item(19).InnerText;
                                    // Child 19, the internal-alarm flag, is the last one read for
                                    // each channel.
                                    chanS.useInternalAlarm = Boolean.Parse(innertext);
                                    // store the channel struct
                                    trendS.Channel_S.Add(chanS);
                                    
                                    // i advances only after the whole channel has been read. If a
                                    // channel fails partway, the plot keeps that channel without a
                                    // matching Channel_S entry, and the catch ends the load.
                                    i++;
                                }
                                // store the result
                                m_trendTabCtl.m_trendWidget.Trend_S = trendS;
                                // The axis mode is applied after all channels exist, because the
                                // fixed-channel branch selects one of them by index.
                                if (trendS.RotateYAxes)
                                {
                                    // The rotation interval is converted from milliseconds to
                                    // seconds with floating-point division, so 5000 becomes 5.0,
                                    // shown as 5.00.
                                    float vsec1 = ((float)((trendS.RotateTimer.Interval) / 1000.0));
                                    m_trendTabCtl.rotateSectextBox.Text = vsec1.ToString("F");
                                    // Checking the rotate radio button shows that the Y axis
                                    // cycles through the channels.
                                    m_trendTabCtl.rotateYRadioButton.Checked = true;
                                }
                                else
                                {
                                    // Fixed-channel mode checks the channel radio button.
                                    m_trendTabCtl.useChannelRadioButton.Checked = true;
                                    // A channel is selected only when at least one exists.
                                    if (m_trendTabCtl.ChannelscomboBox.Items.Count > 0)
                                    {
                                        // YAxesChannel must be below the number of channels read,
                                        // or this assignment throws into the catch.
                                        m_trendTabCtl.ChannelscomboBox.SelectedIndex = trendS.YAxesChannel;
                                    }
                                }
                                // remove any labels on the trend
                                for (i = 0; i < m_trendTabCtl.m_trendWidget.Labels.Length; i++)
                                {
                                    // check if an old label has been created
                                    if (m_trendTabCtl.m_trendWidget.Labels[i] != null)
                                    {
                                        // Each trend label is reset in the same way as the other
                                        // widgets' labels.
                                        m_trendTabCtl.m_trendWidget.Labels[i].m_Index = -1;
                                        m_trendTabCtl.m_trendWidget.Labels[i].m_Name = "";
                                        m_trendTabCtl.m_trendWidget.Labels[i].m_Id = "";
                                        m_trendTabCtl.m_trendWidget.Labels[i].m_Precision = 0;
                                        m_trendTabCtl.m_trendWidget.Labels[i].overangeMsg = "OverRange";
                                        // Only the dialog link is cleared here. The trend link set
                                        // during the rebuild is not touched by this reset.
                                        if (m_trendTabCtl.m_trendWidget.Labels[i].m_wgtCfgDlg != null)
                                            m_trendTabCtl.m_trendWidget.Labels[i].m_wgtCfgDlg = null;

                                        // Old labels are removed from panelTrend, disposed, and
                                        // their slots cleared.
                                        m_trendTabCtl.m_trendWidget.panelTrend.Controls.Remove(m_trendTabCtl.m_trendWidget.Labels[i]);
                                        m_trendTabCtl.m_trendWidget.Labels[i].Dispose();
                                        m_trendTabCtl.m_trendWidget.Labels[i] = null;
                                    }
                                }
                                // Find the number of tags that are to be added
                                nodeList = xmlDoc.SelectNodes("/Widget/Labels/Label");
                                i = 0;
                                foreach (XmlNode node1 in nodeList)
                                {
                                    innertext = node1.ChildNodes.Item(0).InnerText;
                                    // The slot number must fit the trend widget's Labels array.
                                    int labelIndex = Int32.Parse(innertext);
                                    // tag color
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex] = new labelControl();
                                    // form the new label
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].m_Index = labelIndex;
                                    innertext = node1.ChildNodes.Item(1).InnerText;
                                    myColor = Color.FromArgb(Convert.ToInt32(innertext, 16));
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].label.ForeColor = myColor;
                                    // tag position
                                    innertext = node1.ChildNodes.Item(2).InnerText;
                                    int pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(3).InnerText;
                                    int pos1 = Int32.Parse(innertext);
                                    // The position is relative to panelTrend.
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].Location = new System.Drawing.Point(pos, pos1);
                                    // tag font
                                    fontname = node1.ChildNodes.Item(4).InnerText;
                                    fontSize = float.Parse(node1.ChildNodes.Item(5).InnerText, DefaultCulture);
                                    fontStyle = node1.ChildNodes.Item(6).InnerText;
                                    fs = FontStyle.Regular;
                                    if (fontStyle == "Bold")
                                    {
                                        fs = FontStyle.Bold;
                                    }
                                    else if (fontStyle == "Italic")
                                    {
                                        fs = FontStyle.Italic;
                                    }
                                    else if (fontStyle == "Regular")
                                    {
                                        fs = FontStyle.Regular;
                                    }
                                    // The label font follows the same style-word rules.
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].label.Font = new System.Drawing.Font(fontname, fontSize, fs);
                                    // tag name
                                    innertext = node1.ChildNodes.Item(7).InnerText;
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].m_Name = innertext;
                                    // tag id
                                    innertext = node1.ChildNodes.Item(8).InnerText;
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].m_Id = innertext;
                                    // tag precision
                                    innertext = node1.ChildNodes.Item(9).InnerText;
                                    // The label's precision must be an integer.
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].m_Precision = Int32.Parse(innertext);
                                    // tag label
                                    innertext = node1.ChildNodes.Item(10).InnerText;
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].label.Text = innertext;
                                    // tag size
                                    innertext = node1.ChildNodes.Item(11).InnerText;
                                    pos = Int32.Parse(innertext);
                                    innertext = node1.ChildNodes.Item(12).InnerText;
                                    pos1 = Int32.Parse(innertext);
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].Size = new System.Drawing.Size(pos, pos1);
                                    // tag overange message
                                    innertext = node1.ChildNodes.Item(13).InnerText;
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].overangeMsg = innertext;
                                    // The shared over-range box ends with the last label's text.
                                    // Trend labels are then linked to the trend tab control rather
                                    // than to this dialog, unlike the labels of every other widget
                                    // type.
                                    labelOverrangetextBox.Text = innertext;
                                    // set the trend control
                                    m_trendTabCtl.m_trendWidget.Labels[labelIndex].m_trendCtl = m_trendTabCtl;
                                    // add the new label
                                    m_trendTabCtl.m_trendWidget.panelTrend.Controls.Add(m_trendTabCtl.m_trendWidget.Labels[labelIndex]);
                                }
                                break;
                            // Any other WidgetType value matches no layout: the file has been
                            // loaded, but nothing is applied.
                            default:
                                break;
                        }
                    }
                    catch
                    {
                    }
                    // Ends the file path. By this point the delete button is enabled, whether or
                    // not the load succeeded.
                    break;
            }
        }
    }
}
