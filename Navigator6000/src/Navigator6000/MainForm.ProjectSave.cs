/*
 * Writes the whole dashboard into one XML project file that the user picks, then makes that file
 * the selected entry in the project combo box. Control passes a login gate, an access gate and the
 * save dialog, and nothing changes unless the dialog returns OK. Widgets flagged IsDeleted are
 * first removed from the nine shared widget lists, and the widget section then writes every
 * element left in those lists. A single StreamWriter takes the server part first, either from the
 * inline "NORDY" loop or from SaveModebusDeviceToFile for "MODBUS", and then the widget text built
 * up in strContainer. The last step sets SaveProjectBtnClicked and PreviousSeletedProjectName
 * before it changes projectscomboBox.SelectedItem, and the selection-changed handler relies on
 * that order.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Management;
using Iocomp.Classes;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Saves the dashboard as a .prj XML project file: checks login and access level, prunes
        /// deleted widgets, writes server or device settings and then every widget with its labels,
        /// and finally lists and selects the file in the project combo box.
        /// </summary>
        private void saveProjectBtn_Click(object sender, EventArgs e)
        {
            //-save widget & server config file
            //-add saved file to the project list

            if (IsUserLoggedOut())
            {
                // Returning here leaves everything as it was: no dialog is shown, no widget list
                // is pruned and no file is opened or created. The access-level check that follows
                // is therefore reached only while a user session is active, so it never runs
                // against a logged-out state.
                ShowReLoginMsg();
                return;
            }

            // These two locals serve only the no-access message box. The error box in the catch at
            // the end passes its title and buttons inline, so changing these values affects that
            // one message and nothing else.
            string title;
            MessageBoxButtons buttons;

            //check if user has access
            if (m_userIndex >= 0 && ((S_Password)PasswordList[m_userIndex]).Active == true &&
                ((S_Password)PasswordList[m_userIndex]).Level == 0)//maintainence:no access)
            {
                // Reached only when m_userIndex is zero or more and that PasswordList entry is
                // both Active and at Level 0. A negative m_userIndex stops the && chain before
                // PasswordList is indexed, so neither the indexing nor the casts run. An inactive
                // entry, or one at any other level, falls through to the save dialog. Each
                // PasswordList element read here must be an S_Password, or the cast throws before
                // any message appears.
                title = "No Access";
                buttons = MessageBoxButtons.OK;
                MessageBox.Show("User access is denied. Only Administrator and Manager have access.", title, buttons,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Returning before the SaveFileDialog is created means there is nothing to dispose
                // on this path. The widget lists are untouched, exactly as in the logged-out case.
                return;
            }

            // A new dialog is created on every click. It is released by the explicit Dispose call
            // at the end of the method and not by a using block, so any early return added between
            // here and that call would need its own Dispose.
            SaveFileDialog saveFileDialogPJ = new SaveFileDialog();

            saveFileDialogPJ.Title = "Save File";

            // The content is XML even though the extension is .prj.
            saveFileDialogPJ.Filter = "XML files (*.prj)|*.prj";
            // AppPath only sets the folder the dialog opens in. The user may browse to any other
            // folder, and FileName then holds the full chosen path. That full path is what the
            // StreamWriter opens and what the combo box entry is cut from.
            saveFileDialogPJ.InitialDirectory = AppPath;

            // Any result other than OK, such as Cancel or closing the dialog, skips the whole try
            // block. The widget lists keep their deleted entries, no file is written, and control
            // goes straight to Dispose.
            if (saveFileDialogPJ.ShowDialog() == DialogResult.OK)
            {
                // Any exception ends the save with an error message. Pruning deleted widgets
                // before the failure still stays in effect.
                try
                {
                    // i is shared by every pruning loop, the server loop, every widget loop and
                    // finally the combo box search, whose leftover value is tested afterwards.
                    // Each for loop sets i in its own initializer, so no loop depends on the value
                    // another left behind.
                    int i;

                    //let the deleted out to short the project file
                    for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
                    {
                        // Every element of this list is cast to SmallThermometerWgt. An element of
                        // any other type throws InvalidCastException, and the catch turns that
                        // into an error message before the project file has been opened.
                        if (((SmallThermometerWgt)TheSmallThermometerWidgets[i]).IsDeleted)
                        {
                            TheSmallThermometerWidgets.RemoveAt(i);
                            // RemoveAt shifts the next element into slot i, so i is stepped back
                            // to test that element too. Without this, the second of two deleted
                            // widgets in a row would be skipped.
                            i--;
                        }
                    }

                    // Same step-back pattern, traced on [A deleted, B deleted, C]. At i = 0, A is
                    // removed, the list becomes [B, C] and i goes to -1, which the ++ brings back
                    // to 0. B is removed the same way, leaving [C] at i = 0. C is kept, i becomes
                    // 1, equals Count, and the loop ends with one widget left.
                    for (i = 0; i < TheThermometerWidgets.Count; i++)
                    {
                        if (((LargeThermometerWidget)TheThermometerWidgets[i]).IsDeleted)
                        {
                            TheThermometerWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    // Each list is pruned on its own, so the order of these nine loops does not
                    // matter. What matters is that all of them finish before the widget loops read
                    // the same lists, because those loops write every element without testing
                    // IsDeleted.
                    for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
                    {
                        if (((SmallDigitalWidget)TheSmallDigitalWidgets[i]).IsDeleted)
                        {
                            TheSmallDigitalWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    for (i = 0; i < TheDigitalWidgets.Count; i++)
                    {
                        if (((LargeDigitalWidget)TheDigitalWidgets[i]).IsDeleted)
                        {
                            TheDigitalWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    // Double-display widgets go through the same test. From list to list only the
                    // cast type changes, and it matches the type the widget loop for that list
                    // casts to later, so an element that survives pruning also passes the later
                    // cast.
                    for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
                    {
                        if (((SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i]).IsDeleted)
                        {
                            TheSmallDoubleWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    for (i = 0; i < TheDoubleWidgets.Count; i++)
                    {
                        if (((LargeDisplayDoubleWidget)TheDoubleWidgets[i]).IsDeleted)
                        {
                            TheDoubleWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    for (i = 0; i < TheSmallBarWidgets.Count; i++)
                    {
                        if (((SmallBarWidget)TheSmallBarWidgets[i]).IsDeleted)
                        {
                            TheSmallBarWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    for (i = 0; i < TheBarWidgets.Count; i++)
                    {
                        if (((LargeBarWiget)TheBarWidgets[i]).IsDeleted)
                        {
                            TheBarWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    // Trend widgets are the last list pruned. After this loop all nine lists hold
                    // only widgets whose IsDeleted is false, so the number of Widget elements in
                    // the file equals the sum of the nine Count values at this point.
                    for (i = 0; i < TheTrendWidgets.Count; i++)
                    {
                        if (((TrendWidget)TheTrendWidgets[i]).IsDeleted)
                        {
                            TheTrendWidgets.RemoveAt(i);
                            i--;
                        }
                    }

                    // idx walks OPC items and widget labels, and j walks child items and trend
                    // channels. index first holds the matched server slot and is later reused as a
                    // scratch int for label values, so its meaning depends on where in the method
                    // it is read.
                    int idx, j, index;

                    // false means an existing file is overwritten rather than appended to.
                    StreamWriter file = new StreamWriter(saveFileDialogPJ.FileName, false);

                    string line;
                    string name = "";
                    string descripition = "";
                    // strContainer starts empty and only the "NORDY" branch assigns it before the
                    // widget section. In the "MODBUS" case it is still empty when "<Widgets>" is
                    // appended, so the widget text comes straight after whatever
                    // SaveModebusDeviceToFile wrote through the same writer.
                    string strContainer = "";
                    // n holds the position of the first '[' in the current node's text, or -1 when
                    // there is none. It is recomputed for each node and is only used to cut the
                    // name and the description.
                    int n;


                    // The client type decides how the server part is written. Only this branch
                    // builds the XML declaration and opens HeadTag inline. MODBUS passes the open
                    // writer to SaveModebusDeviceToFile, with "ProjectFile" as the file type.
                    if (m_ClientUsed == "NORDY")
                    {
                        //write servers
                        strContainer = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                        // The declaration names utf-8, which matches the StreamWriter opened
                        // above, since that constructor writes UTF-8 by default. No line breaks
                        // are added anywhere in this method, so the whole document is written as
                        // one long line of XML.
                        strContainer += "<HeadTag>";
                        // The Type element marks the document as a project file. The "MODBUS" path
                        // passes the same text, "ProjectFile", to SaveModebusDeviceToFile as its
                        // file type argument.
                        strContainer += "<Type>ProjectFile</Type>";
                        strContainer += "<Servers>";
                        // The header and each server are written as soon as they are built. The
                        // widget text, by contrast, gathers in one string and is written once at
                        // the end.
                        file.Write(strContainer);

                        // Only the top-level nodes of serverTV are read, one per server and in
                        // tree order. Child nodes under a server node are not visited here. With
                        // an empty tree no S_erver element is written, and the Servers element is
                        // left empty.
                        for (i = 0; i < serverTV.Nodes.Count; i++)
                        {
                            // The buffer is reset for each node, so the file.Write at the end of
                            // this loop body sends only this server's text and not servers that
                            // were already written.
                            strContainer = "";
                            line = serverTV.Nodes[i].Text;
                            // The tree node text has the form "appID [Description]". For "Srv.1
                            // [Main]", n = 6, the name is Substring(0, 5) = "Srv.1" (n - 1 also
                            // drops the space before the bracket), and the description is
                            // Substring(7, 11 - 1 - 6 = 4) = "Main".
                            n = line.IndexOf('[');
                            // A node with no '[' leaves name and description as they were from the
                            // previous node, or empty for the first node.
                            if (n != -1)
                            {
                                // If '[' is the very first character, n is 0 and n - 1 is -1.
                                // Substring then throws ArgumentOutOfRangeException, and the save
                                // ends through the catch with the servers before this node already
                                // handed to the writer.
                                name = line.Substring(0, n - 1);
                                // LastIndexOf, not IndexOf, lets the description itself contain
                                // ']'. For "Srv [x]y]", n = 4 and the last ']' is at 8, so the
                                // length is 8 - 1 - 4 = 3 and the description is "x]y". When there
                                // is no ']' at all the length is negative and Substring throws.
                                descripition = line.Substring(n + 1, line.LastIndexOf(']') - 1 - n);
                            }
                            // A server matches only when both appID and Description are equal, so
                            // two servers with the same appID are kept apart by their description.
                            for (index = 0; index < OpcServers.Length; ++index)
                            {
                                // The search is linear and compares both fields as exact,
                                // case-sensitive strings. If no server matches, index ends equal
                                // to OpcServers.Length. The first OpcServers[index] access after
                                // the loop then throws IndexOutOfRangeException, which the catch
                                // reports as an error.
                                if (OpcServers[index].appID == name &&
                                    OpcServers[index].Description == descripition)
                                {
                                    // break leaves index on the first matching server. If two
                                    // OpcServers entries share both appID and Description, only
                                    // the first one is ever written, once for each tree node that
                                    // names it.
                                    break;
                                }
                            }

                            strContainer += "<S_erver>";
                            strContainer += "<Path>"; strContainer += OpcServers[index].Path; strContainer += "</Path>";
                            strContainer += "<appID>"; strContainer += OpcServers[index].appID; strContainer += "</appID>";
                            // SecurityElement.Escape replaces the five XML-special characters with
                            // entities, so a description of "Tank & Pump" is stored as "Tank &amp;
                            // Pump". An XML parser turns the entity back into "&" when the file is
                            // read.
                            strContainer += "<Description>"; strContainer += System.Security.SecurityElement.Escape(OpcServers[index].Description); strContainer += "</Description>";
                            strContainer += "<ServerID>"; strContainer += OpcServers[index].ServerID.ToString(); strContainer += "</ServerID>";
                            strContainer += "<UpdateRate>"; strContainer += OpcServers[index].UpdateRate.ToString(); strContainer += "</UpdateRate>";

                            // OPC_Items is written for every server, even when every slot has an
                            // empty TagName. A server with no configured tags therefore still
                            // produces an empty OPC_Items element.
                            strContainer += "<OPC_Items>";
                            // The whole OpcItem array is walked, empty slots included. Its length
                            // is the number of slots, not the number of Itm elements written. For
                            // example, a ten-slot array with three tags gives three Itm elements.
                            for (idx = 0; idx < OpcServers[index].OpcItem.Length; ++idx)
                            {
                                // Item slots with an empty TagName are skipped, so only configured
                                // tags reach the file.
                                if (OpcServers[index].OpcItem[idx].TagName == "")
                                {
                                    continue;
                                }

                                strContainer += "<Itm>";
                                strContainer += "<TagName>"; strContainer += System.Security.SecurityElement.Escape(OpcServers[index].OpcItem[idx].TagName); strContainer += "</TagName>";
                                strContainer += "<Alliance>"; strContainer += System.Security.SecurityElement.Escape(OpcServers[index].OpcItem[idx].Alliance); strContainer += "</Alliance>";
                                // Enabled, like vt, ServerHandle, ClientHandle and IsActive below,
                                // is appended without ToString(). String concatenation calls
                                // ToString() anyway, so a bool is written as "True" or "False",
                                // the form bool.Parse accepts.
                                strContainer += "<Enabled>"; strContainer += OpcServers[index].OpcItem[idx].Enabled; strContainer += "</Enabled>";

                                // A missing value is written as the literal text "null", so the
                                // loader must treat that text as no value.
                                if (OpcServers[index].OpcItem[idx].Value == null)
                                {
                                    strContainer += "<Value>null</Value>";
                                }
                                else
                                {
                                    // The value's own ToString() decides the text, so its form
                                    // depends on the runtime type held in Value. A numeric value
                                    // follows the current culture, so 1.5 is written as "1.5" on
                                    // one machine and as "1,5" on another.
                                    strContainer += "<Value>"; strContainer += OpcServers[index].OpcItem[idx].Value.ToString(); strContainer += "</Value>";
                                }

                                strContainer += "<vt>"; strContainer += OpcServers[index].OpcItem[idx].vt; strContainer += "</vt>";
                                strContainer += "<ServerHandle>"; strContainer += OpcServers[index].OpcItem[idx].ServerHandle; strContainer += "</ServerHandle>";
                                strContainer += "<ClientHandle>"; strContainer += OpcServers[index].OpcItem[idx].ClientHandle; strContainer += "</ClientHandle>";
                                // Only the time of day is stored. The date is dropped, and the
                                // format follows the machine's current culture.
                                strContainer += "<TimeStamp>"; strContainer += OpcServers[index].OpcItem[idx].TimeStamp.ToLongTimeString(); strContainer += "</TimeStamp>";
                                strContainer += "<IsActive>"; strContainer += OpcServers[index].OpcItem[idx].IsActive; strContainer += "</IsActive>";

                                // OPC_ChildItems is written for every item, even one with no
                                // children, which gives an empty element. The loader can therefore
                                // expect the element in every Itm.
                                strContainer += "<OPC_ChildItems>";
                                // Child items are written in list order, with the cast to
                                // ChildItm, and always go inside their parent Itm element.
                                for (j = 0; j < OpcServers[index].OpcItem[idx].ChildrenItems.Count; ++j)
                                {
                                    strContainer += "<ChildItm>";
                                    strContainer += "<TagName>"; strContainer += System.Security.SecurityElement.Escape(((OPC_ChildItem.ChildItm)OpcServers[index].OpcItem[idx].ChildrenItems[j]).TagName); strContainer += "</TagName>";
                                    strContainer += "<Alliance>"; strContainer += System.Security.SecurityElement.Escape(((OPC_ChildItem.ChildItm)OpcServers[index].OpcItem[idx].ChildrenItems[j]).Alliance); strContainer += "</Alliance>";
                                    // A child value uses the same rule as a parent item: null
                                    // becomes the text "null". Each ChildrenItems element is cast
                                    // to OPC_ChildItem.ChildItm once for every field, so an
                                    // element of any other type throws at its first cast and ends
                                    // the save through the catch.
                                    if (((OPC_ChildItem.ChildItm)OpcServers[index].OpcItem[idx].ChildrenItems[j]).Value == null)
                                    {
                                        strContainer += "<Value>null</Value>";
                                    }
                                    else
                                    {
                                        strContainer += "<Value>"; strContainer += ((OPC_ChildItem.ChildItm)OpcServers[index].OpcItem[idx].ChildrenItems[j]).Value.ToString(); strContainer += "</Value>";
                                    }
                                    strContainer += "<vvt>"; strContainer += ((OPC_ChildItem.ChildItm)OpcServers[index].OpcItem[idx].ChildrenItems[j]).vvt.ToString(); strContainer += "</vvt>";
                                    strContainer += "</ChildItm>";
                                }
                                strContainer += "</OPC_ChildItems>";
                                strContainer += "</Itm>";
                            }

                            // The item list and the server element are closed before the write, so
                            // each file.Write call in this loop sends one complete S_erver element
                            // and never leaves one open across calls.
                            strContainer += "</OPC_Items>";
                            strContainer += "</S_erver>";
                            // StreamWriter buffers this text in memory. Nothing here guarantees
                            // that the server part reaches the disk before the writer is closed
                            // after the widget section.
                            file.Write(strContainer);
                        }
                        
                        // The closing Servers tag is not written here. It stays in strContainer so
                        // that it comes out in front of the widget section in the single write
                        // near the end.
                        strContainer = "</Servers>";
                    }

                    // The two client tests are separate ifs, but m_ClientUsed holds one value, so
                    // at most one of them runs. For any other value neither runs, and the widget
                    // section is the first text in the file.
                    if (m_ClientUsed == "MODBUS")
                    {
                        // The open writer is passed in, so the device text goes into the same file
                        // at the writer's current position. It therefore comes before the widget
                        // section, which is written only at the end.
                        SaveModebusDeviceToFile(file,"ProjectFile");
                    }
                    
                    //write widgets
                    strContainer += "<Widgets>";
                    // Widgets are grouped by class in a fixed order, all small thermometers first
                    // and trends last, so the file orders widgets by type. Within each type the
                    // list order is kept, for example the third small thermometer in the list is
                    // the third Type 0 widget in the file.
                    for (i = 0; i < TheSmallThermometerWidgets.Count; ++i)
                    {
                        SmallThermometerWgt it = (SmallThermometerWgt)TheSmallThermometerWidgets[i];
                        // thermometer_s supplies the tag bindings and alarm settings. The Iocomp
                        // control chanthermometer supplies the scale, colours and font. Both are
                        // written into the same SmallThermometer element, so the loader must take
                        // each field back to the same source it came from.
                        SmallThermometerWgt.Thermometer_struct thermometer_s = it.Thermometer_S;

                        strContainer += "<Widget>";
                        // The Type number tells the loader which widget class to rebuild: 0 small
                        // thermometer, 1 large thermometer, 2 small digital, 3 large digital, 4
                        // small double display, 5 large double display, 6 small bar, 7 large bar,
                        // 8 trend. These numbers must stay stable for files that already exist.
                        strContainer += "<Type>0</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        // The panel size is stored apart from the control size written near the
                        // end of this element, so the outer panel and the thermometer inside it
                        // can each be restored to their own dimensions.
                        strContainer += "<ThermoPanelWidth>"; strContainer += it.thermometerpanel.Width.ToString(); strContainer += "</ThermoPanelWidth>";
                        strContainer += "<ThermoPanelHeight>"; strContainer += it.thermometerpanel.Height.ToString(); strContainer += "</ThermoPanelHeight>";

                        strContainer += "<SmallThermometer>";
                        strContainer += "<UseOpcItem>"; strContainer += thermometer_s.useOPCItem; strContainer += "</UseOpcItem>";
                        // Numbers are written with ToString() and no culture given, so the decimal
                        // separator follows the machine's settings.
                        strContainer += "<Min>"; strContainer += it.chanthermometer.ScaleRange.Min.ToString(); strContainer += "</Min>";
                        // Max uses the same culture-dependent ToString() as Min. For example,
                        // 100.5 is written as "100.5" on a machine that uses a point and as
                        // "100,5" on one that uses a comma, so the loader has to parse with the
                        // same culture.
                        strContainer += "<Max>"; strContainer += it.chanthermometer.ScaleRange.Max.ToString(); strContainer += "</Max>";
                        // Colours are saved as ARGB in hex with no padding. For example, Color.Red
                        // is "FFFF0000", and an opaque colour always gives eight digits because
                        // the alpha byte is FF.
                        strContainer += "<TickMajorColor>"; strContainer += (it.chanthermometer.ScaleDisplay.TickMajor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</TickMajorColor>";
                        // TickMajor is read both as ScaleTickBase, for its line colour, and as
                        // ScaleTickLabel, for its text colour.
                        strContainer += "<TickMajorForeColor>"; strContainer += (it.chanthermometer.ScaleDisplay.TickMajor as ScaleTickLabel).ForeColor.ToArgb().ToString("X"); strContainer += "</TickMajorForeColor>";
                        // The as casts give null when TickMajor or TickMinor is not of the named
                        // type. Reading Color or ForeColor from null throws
                        // NullReferenceException, and that ends the save through the catch.
                        strContainer += "<TickMinorColor>"; strContainer += (it.chanthermometer.ScaleDisplay.TickMinor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</TickMinorColor>";
                        // The pointer's ForeColor is what the file calls ValueColor. It is the
                        // third colour read from the thermometer control, after the major and
                        // minor tick colours.
                        strContainer += "<ValueColor>"; strContainer += it.chanthermometer.Pointer.ForeColor.ToArgb().ToString("X"); strContainer += "</ValueColor>";
                        strContainer += "<FontName>"; strContainer += it.chanthermometer.Font.Name; strContainer += "</FontName>";
                        // Font.Size is a float in points and is written with the current culture.
                        // For example, a size of 8.25 becomes "8.25" or "8,25" depending on the
                        // machine's decimal separator.
                        strContainer += "<FontSize>"; strContainer += it.chanthermometer.Font.Size.ToString(); strContainer += "</FontSize>";
                        // FontStyle is written as the enum name, for example "Bold" or "Bold,
                        // Italic".
                        strContainer += "<FontStyle>"; strContainer += it.chanthermometer.Font.Style; strContainer += "</FontStyle>";
                        strContainer += "<ID>"; strContainer += thermometer_s.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(thermometer_s.name); strContainer += "</Name>";
                        strContainer += "<MinID>"; strContainer += thermometer_s.minId; strContainer += "</MinID>";
                        strContainer += "<MinName>"; strContainer += System.Security.SecurityElement.Escape(thermometer_s.minName); strContainer += "</MinName>";
                        strContainer += "<MaxID>"; strContainer += thermometer_s.maxId; strContainer += "</MaxID>";
                        strContainer += "<MaxName>"; strContainer += System.Security.SecurityElement.Escape(thermometer_s.maxName); strContainer += "</MaxName>";
                        // useInternalAlarm, HAlarmSP and LAlarmSP are written whatever the alarm
                        // flag says. The setpoints are therefore kept in the file even while the
                        // internal alarm is switched off.
                        strContainer += "<UseInternalAlarm>"; strContainer += thermometer_s.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "<HAlarmSP>"; strContainer += thermometer_s.HAlarmSP.ToString(); strContainer += "</HAlarmSP>";
                        strContainer += "<LAlarmSP>"; strContainer += thermometer_s.LAlarmSP.ToString(); strContainer += "</LAlarmSP>";
                        // IsActivated is read from the widget itself, not from thermometer_s. Like
                        // the other unconverted values, it goes through ToString() in the
                        // concatenation.
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<ThermometerWidth>"; strContainer += it.chanthermometer.Width.ToString(); strContainer += "</ThermometerWidth>";
                        strContainer += "<ThermometerHeight>"; strContainer += it.chanthermometer.Height.ToString(); strContainer += "</ThermometerHeight>";
                        strContainer += "</SmallThermometer>";

                        // Labels is always written. A widget whose Labels array holds only null
                        // slots gets an empty Labels element rather than none.
                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            // Empty label slots are skipped. LabelIndex records each label's slot,
                            // so the loader can put it back in the same position even when earlier
                            // slots are empty.
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                // index is reused as a scratch int here. Its server-search value
                                // is no longer needed.
                                index = it.Labels[idx].m_Index;
                                // The value written comes from the label's own m_Index field and
                                // not from the loop counter idx. The loop only decides which slots
                                // are visited and in what order.
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                // Position and size come from the label wrapper Labels[idx].
                                // Colour, font and text come from its inner label control. Each
                                // group is read from a different object, and the loader has to
                                // restore each one to the matching object.
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                // index is overwritten again just before the precision is written.
                                // By the end of each label it holds m_Precision, not m_Index.
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                // The text shown at save time is stored as it is. A label that
                                // displays a live value therefore saves that value's current text,
                                // escaped like the names.
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                // overangeMsg is this label's own over-range text. It is separate
                                // from the widget-level OverRange that digital and double-display
                                // widgets write from their own structs.
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        // Each widget closes Labels and then Widget, so the type-specific element
                        // and the Labels element are siblings inside Widget.
                        strContainer += "</Widget>";
                    }

                    // Large thermometers write the same fields in the same order as small ones.
                    // Only the Type number, the panel field thermopanel and the element name
                    // LargeThermometer are different.
                    for (i = 0; i < TheThermometerWidgets.Count; ++i)
                    {
                        LargeThermometerWidget it = (LargeThermometerWidget)TheThermometerWidgets[i];

                        LargeThermometerWidget.Thermometer_struct thermometer_s = it.Thermometer_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>1</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<ThermoPanelWidth>"; strContainer += it.thermopanel.Width.ToString(); strContainer += "</ThermoPanelWidth>";
                        strContainer += "<ThermoPanelHeight>"; strContainer += it.thermopanel.Height.ToString(); strContainer += "</ThermoPanelHeight>";

                        strContainer += "<LargeThermometer>";
                        strContainer += "<UseOpcItem>"; strContainer += thermometer_s.useOPCItem; strContainer += "</UseOpcItem>";
                        strContainer += "<Min>"; strContainer += it.chanthermometer.ScaleRange.Min.ToString(); strContainer += "</Min>";
                        strContainer += "<Max>"; strContainer += it.chanthermometer.ScaleRange.Max.ToString(); strContainer += "</Max>";
                        strContainer += "<TickMajorColor>"; strContainer += (it.chanthermometer.ScaleDisplay.TickMajor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</TickMajorColor>";
                        strContainer += "<TickMajorForeColor>"; strContainer += (it.chanthermometer.ScaleDisplay.TickMajor as ScaleTickLabel).ForeColor.ToArgb().ToString("X"); strContainer += "</TickMajorForeColor>";
                        strContainer += "<TickMinorColor>"; strContainer += (it.chanthermometer.ScaleDisplay.TickMinor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</TickMinorColor>";
                        strContainer += "<ValueColor>"; strContainer += it.chanthermometer.Pointer.ForeColor.ToArgb().ToString("X"); strContainer += "</ValueColor>";
                        strContainer += "<FontName>"; strContainer += it.chanthermometer.Font.Name; strContainer += "</FontName>";
                        strContainer += "<FontSize>"; strContainer += it.chanthermometer.Font.Size.ToString(); strContainer += "</FontSize>";
                        strContainer += "<FontStyle>"; strContainer += it.chanthermometer.Font.Style; strContainer += "</FontStyle>";
                        strContainer += "<ID>"; strContainer += thermometer_s.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(thermometer_s.name); strContainer += "</Name>";
                        strContainer += "<MinID>"; strContainer += thermometer_s.minId; strContainer += "</MinID>";
                        strContainer += "<MinName>"; strContainer += System.Security.SecurityElement.Escape(thermometer_s.minName); strContainer += "</MinName>";
                        strContainer += "<MaxID>"; strContainer += thermometer_s.maxId; strContainer += "</MaxID>";
                        strContainer += "<MaxName>"; strContainer += System.Security.SecurityElement.Escape(thermometer_s.maxName); strContainer += "</MaxName>";
                        strContainer += "<UseInternalAlarm>"; strContainer += thermometer_s.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "<HAlarmSP>"; strContainer += thermometer_s.HAlarmSP.ToString(); strContainer += "</HAlarmSP>";
                        strContainer += "<LAlarmSP>"; strContainer += thermometer_s.LAlarmSP.ToString(); strContainer += "</LAlarmSP>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<ThermometerWidth>"; strContainer += it.chanthermometer.Width.ToString(); strContainer += "</ThermometerWidth>";
                        strContainer += "<ThermometerHeight>"; strContainer += it.chanthermometer.Height.ToString(); strContainer += "</ThermometerHeight>";
                        strContainer += "</LargeThermometer>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Small digital widgets have no UseOpcItem, no scale range and no MinID or
                    // MaxID fields. Instead they add a widget-level OverRange, AutoPrecision and
                    // PrecisionNumber.
                    for (i = 0; i < TheSmallDigitalWidgets.Count; ++i)
                    {
                        SmallDigitalWidget it = (SmallDigitalWidget)TheSmallDigitalWidgets[i];
                        SmallDigitalWidget.Digital_Struct digital_S = it.Digital_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>2</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<DigitalPanelWidth>"; strContainer += it.digitalpanel.Width.ToString(); strContainer += "</DigitalPanelWidth>";
                        strContainer += "<DigitalPanelHeight>"; strContainer += it.digitalpanel.Height.ToString(); strContainer += "</DigitalPanelHeight>";

                        strContainer += "<SmallDigitalAnalog>";
                        // The ScaleColor tag here holds Segment.ColorOn. OutlineColor and
                        // BorderColor come from the Outline and Border objects of
                        // digitalAnalogWgt. All three are written as unpadded ARGB hex.
                        strContainer += "<OutlineColor>"; strContainer += it.digitalAnalogWgt.Outline.Color.ToArgb().ToString("X"); strContainer += "</OutlineColor>";
                        strContainer += "<BorderColor>"; strContainer += it.digitalAnalogWgt.Border.Color.ToArgb().ToString("X"); strContainer += "</BorderColor>";
                        strContainer += "<ScaleColor>"; strContainer += it.digitalAnalogWgt.Segment.ColorOn.ToArgb().ToString("X"); strContainer += "</ScaleColor>";
                        strContainer += "<ID>"; strContainer += digital_S.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(digital_S.name); strContainer += "</Name>";
                        strContainer += "<UseInternalAlarm>"; strContainer += digital_S.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "<HAlarmSP>"; strContainer += digital_S.HAlarmSP.ToString(); strContainer += "</HAlarmSP>";
                        strContainer += "<LAlarmSP>"; strContainer += digital_S.LAlarmSP.ToString(); strContainer += "</LAlarmSP>";
                        // This OverRange comes from digital_S and belongs to the widget. Each
                        // label writes its own OverRange too, so the element name appears at two
                        // levels of the same Widget.
                        strContainer += "<OverRange>"; strContainer += digital_S.overangeMsg; strContainer += "</OverRange>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<DigitalWidth>"; strContainer += it.digitalAnalogWgt.Width.ToString(); strContainer += "</DigitalWidth>";
                        strContainer += "<DigitalHeight>"; strContainer += it.digitalAnalogWgt.Height.ToString(); strContainer += "</DigitalHeight>";
                        // AutoPrecision and the control's current Precision are both saved,
                        // whichever mode is active. The manual precision number is therefore kept
                        // in the file even while AutoPrecision is on.
                        strContainer += "<AutoPrecision>"; strContainer += it.AutoPrecision; strContainer += "</AutoPrecision>";
                        strContainer += "<PrecisionNumber>"; strContainer += it.digitalAnalogWgt.Precision.ToString(); strContainer += "</PrecisionNumber>";
                        strContainer += "</SmallDigitalAnalog>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Large digital widgets mirror the small ones. Here the panel field is
                    // panelDigital and the element is DigitalAnalog, with no Large prefix in its
                    // name.
                    for (i = 0; i < TheDigitalWidgets.Count; ++i)
                    {
                        LargeDigitalWidget it = (LargeDigitalWidget)TheDigitalWidgets[i];

                        LargeDigitalWidget.Digital_Struct digital_S = it.Digital_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>3</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<DigitalPanelWidth>"; strContainer += it.panelDigital.Width.ToString(); strContainer += "</DigitalPanelWidth>";
                        strContainer += "<DigitalPanelHeight>"; strContainer += it.panelDigital.Height.ToString(); strContainer += "</DigitalPanelHeight>";

                        strContainer += "<DigitalAnalog>";
                        strContainer += "<OutlineColor>"; strContainer += it.digitalAnalogWgt.Outline.Color.ToArgb().ToString("X"); strContainer += "</OutlineColor>";
                        strContainer += "<BorderColor>"; strContainer += it.digitalAnalogWgt.Border.Color.ToArgb().ToString("X"); strContainer += "</BorderColor>";
                        strContainer += "<ScaleColor>"; strContainer += it.digitalAnalogWgt.Segment.ColorOn.ToArgb().ToString("X"); strContainer += "</ScaleColor>";
                        strContainer += "<ID>"; strContainer += digital_S.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(digital_S.name); strContainer += "</Name>";
                        strContainer += "<UseInternalAlarm>"; strContainer += digital_S.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "<HAlarmSP>"; strContainer += digital_S.HAlarmSP.ToString(); strContainer += "</HAlarmSP>";
                        strContainer += "<LAlarmSP>"; strContainer += digital_S.LAlarmSP.ToString(); strContainer += "</LAlarmSP>";
                        strContainer += "<OverRange>"; strContainer += digital_S.overangeMsg; strContainer += "</OverRange>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<DigitalWidth>"; strContainer += it.digitalAnalogWgt.Width.ToString(); strContainer += "</DigitalWidth>";
                        strContainer += "<DigitalHeight>"; strContainer += it.digitalAnalogWgt.Height.ToString(); strContainer += "</DigitalHeight>";
                        strContainer += "<AutoPrecision>"; strContainer += it.AutoPrecision; strContainer += "</AutoPrecision>";
                        strContainer += "<PrecisionNumber>"; strContainer += it.digitalAnalogWgt.Precision.ToString(); strContainer += "</PrecisionNumber>";
                        strContainer += "</DigitalAnalog>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Double displays add FontName, FontSize and FontStyle, which the digital
                    // widgets lack. They take their colours from the control's BackColor, Border
                    // and ForeColor instead of from outline and segment objects.
                    for (i = 0; i < TheSmallDoubleWidgets.Count; ++i)
                    {
                        SmallDisplayDoubleWidget it = (SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i];
                        SmallDisplayDoubleWidget.Digital_Struct digital_S = it.Digital_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>4</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        // The panel is panelDisplay, but its size is stored under the
                        // DigitalPanelWidth and DigitalPanelHeight tags shared with the digital
                        // widgets.
                        strContainer += "<DigitalPanelWidth>"; strContainer += it.panelDisplay.Width.ToString(); strContainer += "</DigitalPanelWidth>";
                        strContainer += "<DigitalPanelHeight>"; strContainer += it.panelDisplay.Height.ToString(); strContainer += "</DigitalPanelHeight>";

                        strContainer += "<SmallDisplayDouble>";
                        // For double displays, BackColor is stored under OutlineColor and
                        // ForeColor under ScaleColor, so the same tag names as the digital widgets
                        // carry different properties. The loader must map them back the same way.
                        strContainer += "<OutlineColor>"; strContainer += it.displayDoubleCtl.BackColor.ToArgb().ToString("X"); strContainer += "</OutlineColor>";
                        strContainer += "<BorderColor>"; strContainer += it.displayDoubleCtl.Border.Color.ToArgb().ToString("X"); strContainer += "</BorderColor>";
                        strContainer += "<ScaleColor>"; strContainer += it.displayDoubleCtl.ForeColor.ToArgb().ToString("X"); strContainer += "</ScaleColor>";
                        strContainer += "<FontName>"; strContainer += it.displayDoubleCtl.Font.Name; strContainer += "</FontName>";
                        strContainer += "<FontSize>"; strContainer += it.displayDoubleCtl.Font.Size.ToString(); strContainer += "</FontSize>";
                        strContainer += "<FontStyle>"; strContainer += it.displayDoubleCtl.Font.Style; strContainer += "</FontStyle>";
                        strContainer += "<ID>"; strContainer += digital_S.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(digital_S.name); strContainer += "</Name>";
                        strContainer += "<UseInternalAlarm>"; strContainer += digital_S.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "<HAlarmSP>"; strContainer += digital_S.HAlarmSP.ToString(); strContainer += "</HAlarmSP>";
                        strContainer += "<LAlarmSP>"; strContainer += digital_S.LAlarmSP.ToString(); strContainer += "</LAlarmSP>";
                        strContainer += "<OverRange>"; strContainer += digital_S.overangeMsg; strContainer += "</OverRange>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        // DigitalWidth and DigitalHeight also reuse the digital tag names. Here
                        // they hold the size of displayDoubleCtl.
                        strContainer += "<DigitalWidth>"; strContainer += it.displayDoubleCtl.Width.ToString(); strContainer += "</DigitalWidth>";
                        strContainer += "<DigitalHeight>"; strContainer += it.displayDoubleCtl.Height.ToString(); strContainer += "</DigitalHeight>";
                        strContainer += "<AutoPrecision>"; strContainer += it.AutoPrecision; strContainer += "</AutoPrecision>";
                        // Precision comes from TextFormatting on double displays, but from the
                        // control itself on digital widgets.
                        strContainer += "<PrecisionNumber>"; strContainer += it.displayDoubleCtl.TextFormatting.Precision.ToString(); strContainer += "</PrecisionNumber>";
                        strContainer += "</SmallDisplayDouble>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Large double displays write exactly the same fields as the small ones. Only
                    // Type 5 and the LargeDisplayDouble element name are different.
                    for (i = 0; i < TheDoubleWidgets.Count; ++i)
                    {
                        LargeDisplayDoubleWidget it = (LargeDisplayDoubleWidget)TheDoubleWidgets[i];

                        LargeDisplayDoubleWidget.Digital_Struct digital_S = it.Digital_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>5</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<DigitalPanelWidth>"; strContainer += it.panelDisplay.Width.ToString(); strContainer += "</DigitalPanelWidth>";
                        strContainer += "<DigitalPanelHeight>"; strContainer += it.panelDisplay.Height.ToString(); strContainer += "</DigitalPanelHeight>";

                        strContainer += "<LargeDisplayDouble>";
                        strContainer += "<OutlineColor>"; strContainer += it.displayDoubleCtl.BackColor.ToArgb().ToString("X"); strContainer += "</OutlineColor>";
                        strContainer += "<BorderColor>"; strContainer += it.displayDoubleCtl.Border.Color.ToArgb().ToString("X"); strContainer += "</BorderColor>";
                        strContainer += "<ScaleColor>"; strContainer += it.displayDoubleCtl.ForeColor.ToArgb().ToString("X"); strContainer += "</ScaleColor>";
                        strContainer += "<FontName>"; strContainer += it.displayDoubleCtl.Font.Name; strContainer += "</FontName>";
                        strContainer += "<FontSize>"; strContainer += it.displayDoubleCtl.Font.Size.ToString(); strContainer += "</FontSize>";
                        strContainer += "<FontStyle>"; strContainer += it.displayDoubleCtl.Font.Style; strContainer += "</FontStyle>";
                        strContainer += "<ID>"; strContainer += digital_S.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(digital_S.name); strContainer += "</Name>";
                        strContainer += "<UseInternalAlarm>"; strContainer += digital_S.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "<HAlarmSP>"; strContainer += digital_S.HAlarmSP.ToString(); strContainer += "</HAlarmSP>";
                        strContainer += "<LAlarmSP>"; strContainer += digital_S.LAlarmSP.ToString(); strContainer += "</LAlarmSP>";
                        strContainer += "<OverRange>"; strContainer += digital_S.overangeMsg; strContainer += "</OverRange>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<DigitalWidth>"; strContainer += it.displayDoubleCtl.Width.ToString(); strContainer += "</DigitalWidth>";
                        strContainer += "<DigitalHeight>"; strContainer += it.displayDoubleCtl.Height.ToString(); strContainer += "</DigitalHeight>";
                        strContainer += "<AutoPrecision>"; strContainer += it.AutoPrecision; strContainer += "</AutoPrecision>";
                        strContainer += "<PrecisionNumber>"; strContainer += it.displayDoubleCtl.TextFormatting.Precision.ToString(); strContainer += "</PrecisionNumber>";
                        strContainer += "</LargeDisplayDouble>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Bar widgets take their scale from the Iocomp gaugeLinear control and their
                    // bindings from bar_S. Like thermometers they write UseOpcItem, Min, Max,
                    // MinID and MaxID, but their alarm setpoints come from the colour sections.
                    for (i = 0; i < TheSmallBarWidgets.Count; ++i)
                    {
                        SmallBarWidget it = (SmallBarWidget)TheSmallBarWidgets[i];

                        SmallBarWidget.Bar_struct bar_S = it.Bar_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>6</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<BarPanelWidth>"; strContainer += it.panelBar.Width.ToString(); strContainer += "</BarPanelWidth>";
                        strContainer += "<BarPanelHeight>"; strContainer += it.panelBar.Height.ToString(); strContainer += "</BarPanelHeight>";

                        strContainer += "<SmallBar>";
                        strContainer += "<UseOpcItem>"; strContainer += bar_S.useOPCItem; strContainer += "</UseOpcItem>";
                        strContainer += "<Min>"; strContainer += it.gaugeLinear.ScaleRange.Min.ToString(); strContainer += "</Min>";
                        strContainer += "<Max>"; strContainer += it.gaugeLinear.ScaleRange.Max.ToString(); strContainer += "</Max>";
                        // The bar tick colours are stored as MajorDivisionColor and
                        // MinorDivisionColor, not under the TickMajorColor names the thermometers
                        // use, although both read TickMajor and TickMinor through the same as
                        // casts.
                        strContainer += "<MajorDivisionColor>"; strContainer += (it.gaugeLinear.ScaleDisplay.TickMajor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</MajorDivisionColor>";
                        strContainer += "<ScaleColor>"; strContainer += it.gaugeLinear.ForeColor.ToArgb().ToString("X"); strContainer += "</ScaleColor>";
                        strContainer += "<MinorDivisionColor>"; strContainer += (it.gaugeLinear.ScaleDisplay.TickMinor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</MinorDivisionColor>";
                        // Only the first pointer's colour is saved, however many pointers the
                        // gauge has.
                        strContainer += "<PointColor>"; strContainer += it.gaugeLinear.Pointers[0].Color.ToArgb().ToString("X"); strContainer += "</PointColor>";
                        strContainer += "<FontName>"; strContainer += it.gaugeLinear.Font.Name; strContainer += "</FontName>";
                        strContainer += "<FontSize>"; strContainer += it.gaugeLinear.Font.Size.ToString(); strContainer += "</FontSize>";
                        strContainer += "<FontStyle>"; strContainer += it.gaugeLinear.Font.Style; strContainer += "</FontStyle>";
                        // The sections are written in reverse order: Section1 is ColorSections[2],
                        // Section2 is [1] and Section3 is [0].
                        strContainer += "<Section1Color>"; strContainer += it.gaugeLinear.ColorSections[2].Color.ToArgb().ToString("X"); strContainer += "</Section1Color>";
                        strContainer += "<Section2Color>"; strContainer += it.gaugeLinear.ColorSections[1].Color.ToArgb().ToString("X"); strContainer += "</Section2Color>";
                        strContainer += "<Section3Color>"; strContainer += it.gaugeLinear.ColorSections[0].Color.ToArgb().ToString("X"); strContainer += "</Section3Color>";
                        // The high alarm setpoint is stored as the start of the top section, and
                        // the low alarm setpoint as the stop of the bottom section. These bars
                        // keep no separate setpoint field.
                        strContainer += "<HighAlarmSP>"; strContainer += it.gaugeLinear.ColorSections[2].Start; strContainer += "</HighAlarmSP>";				
                        strContainer += "<LowAlarmSP>"; strContainer += it.gaugeLinear.ColorSections[0].Stop; strContainer += "</LowAlarmSP>";									
                        strContainer += "<ID>"; strContainer += bar_S.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(bar_S.name); strContainer += "</Name>";
                        strContainer += "<MinID>"; strContainer += bar_S.minId; strContainer += "</MinID>";
                        strContainer += "<MinName>"; strContainer += System.Security.SecurityElement.Escape(bar_S.minName); strContainer += "</MinName>";
                        strContainer += "<MaxID>"; strContainer += bar_S.maxId; strContainer += "</MaxID>";
                        strContainer += "<MaxName>"; strContainer += System.Security.SecurityElement.Escape(bar_S.maxName); strContainer += "</MaxName>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<BarWidth>"; strContainer += it.gaugeLinear.Width.ToString(); strContainer += "</BarWidth>";
                        strContainer += "<BarHeight>"; strContainer += it.gaugeLinear.Height.ToString(); strContainer += "</BarHeight>";
                        // In the bar element UseInternalAlarm is written last, after the sizes.
                        // The thermometers write it before their setpoints, so the field order
                        // differs between widget types.
                        strContainer += "<UseInternalAlarm>"; strContainer += bar_S.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "</SmallBar>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Large bars repeat the small bar layout with Type 7 and a Bar element.
                    // ColorSections is read at indexes 0, 1 and 2 here as well.
                    for (i = 0; i < TheBarWidgets.Count; ++i)
                    {
                        LargeBarWiget it = (LargeBarWiget)TheBarWidgets[i];

                        LargeBarWiget.Bar_struct bar_S = it.Bar_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>7</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<BarPanelWidth>"; strContainer += it.panelBar.Width.ToString(); strContainer += "</BarPanelWidth>";
                        strContainer += "<BarPanelHeight>"; strContainer += it.panelBar.Height.ToString(); strContainer += "</BarPanelHeight>";

                        strContainer += "<Bar>";
                        strContainer += "<UseOpcItem>"; strContainer += bar_S.useOPCItem; strContainer += "</UseOpcItem>";
                        strContainer += "<Min>"; strContainer += it.gaugeLinear.ScaleRange.Min.ToString(); strContainer += "</Min>";
                        strContainer += "<Max>"; strContainer += it.gaugeLinear.ScaleRange.Max.ToString(); strContainer += "</Max>";
                        strContainer += "<MajorDivisionColor>"; strContainer += (it.gaugeLinear.ScaleDisplay.TickMajor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</MajorDivisionColor>";
                        strContainer += "<ScaleColor>"; strContainer += it.gaugeLinear.ForeColor.ToArgb().ToString("X"); strContainer += "</ScaleColor>";
                        strContainer += "<MinorDivisionColor>"; strContainer += (it.gaugeLinear.ScaleDisplay.TickMinor as ScaleTickBase).Color.ToArgb().ToString("X"); strContainer += "</MinorDivisionColor>";
                        strContainer += "<PointColor>"; strContainer += it.gaugeLinear.Pointers[0].Color.ToArgb().ToString("X"); strContainer += "</PointColor>";
                        strContainer += "<FontName>"; strContainer += it.gaugeLinear.Font.Name; strContainer += "</FontName>";
                        strContainer += "<FontSize>"; strContainer += it.gaugeLinear.Font.Size.ToString(); strContainer += "</FontSize>";
                        strContainer += "<FontStyle>"; strContainer += it.gaugeLinear.Font.Style; strContainer += "</FontStyle>";
                        // Same reversed section mapping as the small bar: Section1 is
                        // ColorSections[2], and so on.
                        strContainer += "<Section1Color>"; strContainer += it.gaugeLinear.ColorSections[2].Color.ToArgb().ToString("X"); strContainer += "</Section1Color>";
                        strContainer += "<Section2Color>"; strContainer += it.gaugeLinear.ColorSections[1].Color.ToArgb().ToString("X"); strContainer += "</Section2Color>";
                        strContainer += "<Section3Color>"; strContainer += it.gaugeLinear.ColorSections[0].Color.ToArgb().ToString("X"); strContainer += "</Section3Color>";
                        // As with the small bar, the alarm setpoints are read back from the
                        // section bounds.
                        strContainer += "<HighAlarmSP>"; strContainer += it.gaugeLinear.ColorSections[2].Start; strContainer += "</HighAlarmSP>";				
                        strContainer += "<LowAlarmSP>"; strContainer += it.gaugeLinear.ColorSections[0].Stop; strContainer += "</LowAlarmSP>";									
                        strContainer += "<ID>"; strContainer += bar_S.id; strContainer += "</ID>";
                        strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(bar_S.name); strContainer += "</Name>";
                        strContainer += "<MinID>"; strContainer += bar_S.minId; strContainer += "</MinID>";
                        strContainer += "<MinName>"; strContainer += System.Security.SecurityElement.Escape(bar_S.minName); strContainer += "</MinName>";
                        strContainer += "<MaxID>"; strContainer += bar_S.maxId; strContainer += "</MaxID>";
                        strContainer += "<MaxName>"; strContainer += System.Security.SecurityElement.Escape(bar_S.maxName); strContainer += "</MaxName>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<BarWidth>"; strContainer += it.gaugeLinear.Width.ToString(); strContainer += "</BarWidth>";
                        strContainer += "<BarHeight>"; strContainer += it.gaugeLinear.Height.ToString(); strContainer += "</BarHeight>";
                        strContainer += "<UseInternalAlarm>"; strContainer += bar_S.useInternalAlarm.ToString(); strContainer += "</UseInternalAlarm>";
                        strContainer += "</Bar>";

                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";
                        strContainer += "</Widget>";
                    }

                    // Trend widgets differ most from the others. Instead of a single gauge's
                    // fields they write timer settings and one Channel element for each plot
                    // channel.
                    for (i = 0; i < TheTrendWidgets.Count; ++i)
                    {
                        TrendWidget it = (TrendWidget)TheTrendWidgets[i];
                        TrendWidget.Trend_Struct trend_S = it.Trend_S;

                        strContainer += "<Widget>";
                        strContainer += "<Type>8</Type>";
                        strContainer += "<LocationX>"; strContainer += it.Location.X.ToString(); strContainer += "</LocationX>";
                        strContainer += "<LocationY>"; strContainer += it.Location.Y.ToString(); strContainer += "</LocationY>";
                        strContainer += "<TrendPanelWidth>"; strContainer += it.panelTrend.Width.ToString(); strContainer += "</TrendPanelWidth>";
                        strContainer += "<TrendPanelHeight>"; strContainer += it.panelTrend.Height.ToString(); strContainer += "</TrendPanelHeight>";

                        strContainer += "<Trend>";
                        strContainer += "<Activate>"; strContainer += it.IsActivated; strContainer += "</Activate>";
                        strContainer += "<DisplayName>"; strContainer += System.Security.SecurityElement.Escape(trend_S.DisplayName); strContainer += "</DisplayName>";
                        strContainer += "<DisplayStyle>"; strContainer += trend_S.DisplayStyle.ToString(); strContainer += "</DisplayStyle>";
                        // "F" gives the culture's default number of decimals, for example 1000
                        // becomes "1000.00" on a default machine.
                        strContainer += "<UpdateRate>"; strContainer += trend_S.UpdateRate.Interval.ToString("F"); strContainer += "</UpdateRate>";
                        strContainer += "<CurrentTimer>"; strContainer += trend_S.CurrentTimer.Interval.ToString("F"); strContainer += "</CurrentTimer>";
                        strContainer += "<RotateYAxes>"; strContainer += trend_S.RotateYAxes; strContainer += "</RotateYAxes>";
                        strContainer += "<RotateTimer>"; strContainer += trend_S.RotateTimer.Interval.ToString("F"); strContainer += "</RotateTimer>";
                        strContainer += "<YAxesChannel>"; strContainer += trend_S.YAxesChannel.ToString(); strContainer += "</YAxesChannel>";

                        // Channels is always written. It holds no Channel element when the plot
                        // has no channels.
                        strContainer += "<Channels>";
                        // The count comes from trendplot.Channels, so the plot, not Channel_S,
                        // decides how many Channel elements are written.
                        for (j = 0; j < it.trendplot.Channels.Count; ++j)
                        {
                            strContainer += "<Channel>";
                            strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.trendplot.Channels[j].Name); strContainer += "</Name>";
                            // A hidden marker is saved as "None" and not as its style, so the
                            // loader can tell a hidden marker from a visible one.
                            if (it.trendplot.Channels.Trace[j].Markers.Visible)
                                strContainer += "<MarkerType>" + (it.trendplot.Channels.Trace[j].Markers.Style).ToString() + "</MarkerType>";
                            else
                                strContainer += "<MarkerType>None</MarkerType>";
                            // MarkerSize is written even when the marker is hidden and MarkerType
                            // is "None", so the size is kept while the marker is hidden.
                            strContainer += "<MarkerSize>"; strContainer += it.trendplot.Channels.Trace[j].Markers.Size.ToString(); strContainer += "</MarkerSize>";
                            // Trace style and marker style are written with ToString(). For an
                            // enum value this gives the member name.
                            strContainer += "<LineType>"; strContainer += (it.trendplot.Channels.Trace[j].Trace.Style).ToString(); strContainer += "</LineType>";
                            strContainer += "<LineSize>"; strContainer += it.trendplot.Channels.Trace[j].Trace.Thickness.ToString(); strContainer += "</LineSize>";
                            strContainer += "<TraceColor>"; strContainer += it.trendplot.Channels.Trace[j].Trace.Color.ToArgb().ToString("X"); strContainer += "</TraceColor>";
                            // Channel_S is read with the same j as the plot channels, so the two
                            // lists must stay the same length and in the same order.
                            strContainer += "<TagID>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).id; strContainer += "</TagID>";
                            strContainer += "<TagName>"; strContainer += System.Security.SecurityElement.Escape(((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).name); strContainer += "</TagName>";
                            // "F" also rounds the setpoints. With two decimals, 12.3456 is written
                            // as "12.35", and the YMin and YMax limits below are rounded the same
                            // way.
                            strContainer += "<HAlarmSP>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).HAlarmSP.ToString("F"); strContainer += "</HAlarmSP>";
                            strContainer += "<LAlarmSP>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).LAlarmSP.ToString("F"); strContainer += "</LAlarmSP>";
                            // AlarmColor uses the same unpadded ARGB hex as every other colour.
                            // For a transparent colour the alpha byte is 00, so Color.Transparent,
                            // whose ARGB is 0x00FFFFFF, is written as "FFFFFF" with six digits.
                            strContainer += "<AlarmColor>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).AlarmColor.ToArgb().ToString("X"); strContainer += "</AlarmColor>";
                            // Enabled is read from the plot channel, not from Channel_S, so it
                            // reflects the channel's state in the plot at save time.
                            strContainer += "<Enabled>"; strContainer += it.trendplot.Channels[j].Enabled; strContainer += "</Enabled>";
                            strContainer += "<UseOpcItem>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).useOPCItem; strContainer += "</UseOpcItem>";
                            strContainer += "<YMin>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).YMin.ToString("F"); strContainer += "</YMin>";
                            strContainer += "<YMax>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).YMax.ToString("F"); strContainer += "</YMax>";
                            strContainer += "<MinID>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).minId; strContainer += "</MinID>";
                            strContainer += "<MinName>"; strContainer += System.Security.SecurityElement.Escape(((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).minName); strContainer += "</MinName>";
                            strContainer += "<MaxID>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).maxId; strContainer += "</MaxID>";
                            strContainer += "<MaxName>"; strContainer += System.Security.SecurityElement.Escape(((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).maxName); strContainer += "</MaxName>";
                            // useInternalAlarm is written for each channel, so every trend channel
                            // keeps its own alarm flag next to its own setpoints.
                            strContainer += "<UseInternalAlarm>"; strContainer += ((TrendWidget.Channel_Struct)trend_S.Channel_S[j]).useInternalAlarm; strContainer += "</UseInternalAlarm>";
                            strContainer += "</Channel>";
                        }
                        strContainer += "</Channels>";
                        strContainer += "</Trend>";


                        strContainer += "<Labels>";
                        for (idx = 0; idx < it.Labels.Length; ++idx)
                        {
                            if (it.Labels[idx] != null)
                            {
                                strContainer += "<Label>";
                                index = it.Labels[idx].m_Index;
                                strContainer += "<LabelIndex>" + index.ToString() + "</LabelIndex>";
                                strContainer += "<ForeColor>"; strContainer += it.Labels[idx].label.ForeColor.ToArgb().ToString("X"); strContainer += "</ForeColor>";
                                strContainer += "<LocationX>"; strContainer += it.Labels[idx].Location.X.ToString(); strContainer += "</LocationX>";
                                strContainer += "<LocationY>"; strContainer += it.Labels[idx].Location.Y.ToString(); strContainer += "</LocationY>";
                                strContainer += "<FontName>"; strContainer += it.Labels[idx].label.Font.Name; strContainer += "</FontName>";
                                strContainer += "<FontSize>"; strContainer += it.Labels[idx].label.Font.Size.ToString(); strContainer += "</FontSize>";
                                strContainer += "<FontStyle>"; strContainer += it.Labels[idx].label.Font.Style; strContainer += "</FontStyle>";
                                strContainer += "<Name>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].m_Name); strContainer += "</Name>";
                                strContainer += "<ID>"; strContainer += it.Labels[idx].m_Id; strContainer += "</ID>";
                                index = it.Labels[idx].m_Precision;
                                strContainer += "<Precision>" + index.ToString() + "</Precision>";
                                strContainer += "<Text>"; strContainer += System.Security.SecurityElement.Escape(it.Labels[idx].label.Text); strContainer += "</Text>"; 
                                strContainer += "<Width>"; strContainer += it.Labels[idx].Width.ToString(); strContainer += "</Width>";
                                strContainer += "<Height>"; strContainer += it.Labels[idx].Height.ToString(); strContainer += "</Height>";
                                strContainer += "<OverRange>"; strContainer += it.Labels[idx].overangeMsg; strContainer += "</OverRange>";
                                strContainer += "</Label>";
                            }
                        }

                        strContainer += "</Labels>";

                        // The position of the trend's display name box is written after Labels and
                        // outside the Trend element, as a direct child of Widget.
                        strContainer += "<DisplayName>";
                        // Only the display box's X and Y position is saved. Its size is not
                        // written.
                        strContainer += "<XLocation>"; strContainer += it.displaytextBox.Location.X.ToString(); strContainer += "</XLocation>";
                        strContainer += "<YLocation>"; strContainer += it.displaytextBox.Location.Y.ToString(); strContainer += "</YLocation>";
                        strContainer += "</DisplayName>";

                        strContainer += "</Widget>";
                    }

                    // Widgets and then HeadTag are closed here on every path, after all nine
                    // widget types have been appended.
                    strContainer += "</Widgets>";
                    strContainer += "</HeadTag>";

                    // The whole widget section goes out in one write, and Close flushes the writer
                    // and releases the file.
                    file.Write(strContainer);
                    file.Close();

                    // Keeps only the part after the last backslash. For example,
                    // "C:\\Proj\\line1.prj" gives "line1.prj". A name with no backslash gives -1 +
                    // 1 = 0, so the whole string is kept.
                    string fileNameExtracted = saveFileDialogPJ.FileName.Substring(saveFileDialogPJ.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    // If no entry matches, the loop ends with i equal to Count, and the test below
                    // relies on that.
                    for (i = 0; i < filesComboBox.Items.Count; ++i)
                    {
                        // The comparison is an ordinal, case-sensitive test on each item's display
                        // text. For example, "Line1.prj" and "line1.prj" count as different files.
                        if (filesComboBox.Items[i].ToString() == fileNameExtracted)
                        {
                            // break leaves i on the matching entry. Since i is then below Count,
                            // the test that follows skips the Add.
                            break;
                        }
                    }

                    // if not found, add this file to the project list
                    if (i >= filesComboBox.Items.Count)
                    {
                        // The entry is the bare file name, not the full path, and it is compared
                        // as text with the name extracted above.
                        projectscomboBox.Items.Add(fileNameExtracted);
                    }

                    // avoid resaving server and widgets file when selected index changed triggered by save project
                    if ((string)projectscomboBox.SelectedItem != fileNameExtracted)
                    {
                        // Set this flag before changing SelectedItem. The assignment below raises
                        // the selection-changed handler at once, and the handler reads the flag to
                        // tell a save-driven change from a user pick, so it does not save the
                        // server and widget files again.
                        SaveProjectBtnClicked = true;
                        // Record the old selection before it is overwritten, so the
                        // selection-changed handler can still see which project was active.
                        PreviousSeletedProjectName = (string)projectscomboBox.SelectedItem;
                        // If nothing was selected, the cast gives null, the test is true and
                        // PreviousSeletedProjectName is set to null. When fileNameExtracted is
                        // already the selected item, none of these three steps runs, so
                        // SaveProjectBtnClicked keeps its value and no selection change is raised.
                        projectscomboBox.SelectedItem = fileNameExtracted;
                    }
                }
                catch (Exception ex)
                {
                    // Only ex.Message is shown, under the same "Save File" title as the dialog.
                    // The method then continues to Dispose.
                    MessageBox.Show(ex.Message, "Save File", MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            // The dialog is disposed whether it was accepted, cancelled, or the save failed.
            saveFileDialogPJ.Dispose();
        }
    }
}
