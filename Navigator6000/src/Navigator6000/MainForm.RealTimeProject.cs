/*
 * Turns a choice in the project combo box into a live real-time screen. Entry 0 only halts the
 * data sources. Any other entry reads an XML project from the application folder, stops the
 * sources, disposes the widgets held in the per-type lists, and then rebuilds the server
 * configuration and the widgets from the file. m_ClientUsed decides which source family is
 * touched: "NORDY" means the OPC server array, and "MODBUS" means a fixed table of 50 device
 * slots. Each Widget node is read by child position and turned, through a switch on its type
 * number, into a control that is added both to realtimeviewtoppanel and to that type's list. Only
 * after every widget exists are the sources restarted and the widget, trend and supervision timers
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace Navigator6000
{
    //////////////////////////////////////////////////////////////////////////////////
    // REAL TIME VIEW
    //////////////////////////////////////////////////////////////////////////////////

    public partial class MainForm : Form
    {
        /// <summary>
        /// Handles a change of project in the combo box. Entry 0 only stops the real-time data
        /// sources. Any other entry loads the named XML project: it stops the sources, disposes the
        /// old widgets, rebuilds them from the file, restarts the sources and starts the refresh
        /// timers.
        /// </summary>
        private void pjcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // j and k are reused as loop counters in every section, and j is also reused as the
            // label index and trend channel counter inside the widget cases. Its value at the end
            // of one section means nothing to the next.
            int j, k, r, i;
            // The WhiteSmoke default is never shown. Every use of clr below first assigns it a
            // colour parsed from the file.
            Color clr = Color.WhiteSmoke;
            // w and h hold whatever pair is being read at the moment. That can be the outer panel
            // size, the inner gauge size or a label size, so they are overwritten many times
            // within one widget.
            int w = 0; int h = 0;
            // xn holds every Widget node of the file. channel_xml is reused for each widget's
            // Label list and for a trend's Channel list.
            XmlNodeList xn = null; XmlNodeList channel_xml = null;
            // temp first holds the project file name, then the full path, then the connection type
            // text, and then every single field value as it is parsed.
            string temp;
            // These temporaries are shared by every widget case below and are reset before each
            // use.
            string lfont = ""; float size = 0; string fontstyle = ""; FontStyle font_Style = FontStyle.Regular;
            // chanthermometer is a second reference to the inner thermometer of the widget being
            // built. Settings made through it land on that widget's own control.
            Iocomp.Instrumentation.Standard.Thermometer chanthermometer;
            // mi and ma first hold the scale minimum and maximum. In the bar cases they are reused
            // for the two colour section boundaries.
            double mi, ma;
            // Set when at least one Modbus device is stopped in a shutdown pass, so that the
            // settle pause runs once per pass and not once per device.
            Boolean ModbusStop = false;

            // This outer handler ends the method silently on any exception not handled inside,
            // including one thrown during the entry 0 shutdown. It shows no message.
            try
            {
                // The wait cursor is reset on every return path and at the end of the method.
                this.Cursor = Cursors.WaitCursor;
                // get index of file to load
                int itemindex = pjcomboBox.SelectedIndex;
                // Entry 0 means no project. The sources are stopped but the widgets already on the
                // panel are kept.
                if (itemindex == 0)
                {
                    // The client type is matched by exact, case-sensitive text. Any value other
                    // than "NORDY" or "MODBUS" makes entry 0 do nothing at all.
                    if (m_ClientUsed == "NORDY")
                    {
                        // Every slot of the OPC server array is visited, whatever its size,
                        // because used and free slots can be mixed.
                        for (j = 0; j < m_OpcRealTimeViewServers.Length; j++)
                        {
                            // Free slots hold no connection and no items, so skipping them avoids
                            // disconnecting a server that was never started.
                            if (m_OpcRealTimeViewServers[j].ServerID != 255)
                            {
                                // The retry count is zeroed before the disconnect, so the slot
                                // carries no retry history into the next project.
                                m_OpcRealTimeViewServers[j].ConnectionRetryCount = 0;
                                // The disconnect is called on the first client of the slot and
                                // receives the whole server array and the slot index, so it can
                                // act on the slot in place.
                                m_OpcRealTimeViewServers[j].m_MyClient[0]._Disconnect(m_OpcRealTimeViewServers, j, false, true);
                                // ServerID 255 marks a free OPC slot. The loader fills only slots
                                // with this value, and the restart loop skips them.
                                m_OpcRealTimeViewServers[j].ServerID = 255;
                                // ItemsHT is emptied so that no lookup entry from the old project
                                // can still match once the slot is reused.
                                m_OpcRealTimeViewServers[j].ItemsHT.Clear();
                                // All item entries of the slot are checked. Only entries with a
                                // tag name are reset, because the loader treats an empty TagName
                                // as a free entry.
                                for (k = 0; k < m_OpcRealTimeViewServers[j].OpcItem.Length; k++)
                                {
                                    // An empty TagName marks a free item entry. Entries that are
                                    // already free are left as they are.
                                    if (m_OpcRealTimeViewServers[j].OpcItem[k].TagName != "")
                                    {
                                        // Clearing TagName is what frees the entry for the loader,
                                        // which fills the first entry whose TagName is empty.
                                        m_OpcRealTimeViewServers[j].OpcItem[k].TagName = "";
                                        m_OpcRealTimeViewServers[j].OpcItem[k].Alliance = "";
                                        // The child list is emptied rather than replaced, so the
                                        // loader later appends to an empty list on the same
                                        // object.
                                        m_OpcRealTimeViewServers[j].OpcItem[k].ChildrenItems.Clear();
                                    }
                                }
                            }
                        }
                    }
                    else if (m_ClientUsed == "MODBUS")
                    {
                        // The Modbus table is walked as a fixed 50 slots. An empty IP marks an
                        // unused slot.
                        for (j = 0; j < 50; j++)
                        {
                            // Slots are skipped on their IP alone. The stop and reinitialise below
                            // run only for slots that hold a device.
                            if (m_ModbusDeviceMgrServer[j].IP != "")
                            {
                                // Devices owned by the device manager or busy recording keep
                                // receiving. For them only the real-time flags below are cleared.
                                if (!m_ModbusDeviceMgrServer[j].IsDeviceManager)
                                {
                                    // A device that is recording keeps its connection. Only a
                                    // device that is neither owned by the device manager nor
                                    // recording is stopped.
                                    if (!m_ModbusDeviceMgrServer[j].IsRecording)
                                    {
                                        // Receiving is stopped first, and then the slot is
                                        // reinitialised. Reinitialising while a receive is still
                                        // running would act on a live connection.
                                        m_ModbusDeviceMgrServer[j].myModbus.Modbus_ReceiveStop();
                                        // The reinitialise call gets the whole device table and
                                        // the slot index, with three false flags. It acts on that
                                        // slot of the shared table.
                                        ReinitializeModbusServer(m_ModbusDeviceMgrServer, j, false, false, false);
                                        // Setting the flag here, inside both checks, means that
                                        // only a real stop triggers the pause below.
                                        ModbusStop = true;
                                    }
                                }
                                // The real-time flag is cleared for every used slot, including
                                // those owned by the device manager or recording, so no slot still
                                // counts as serving this view.
                                m_ModbusDeviceMgrServer[j].IsRealTimeView = false;
                                // Only the real-time bit is cleared, so other running modes set in
                                // RunningType stay as they are.
                                m_ModbusDeviceMgrServer[j].RunningType &= (byte)~ModbusRunningRealTimeView;
                            }
                        }      
                        // When every used device was manager-owned or recording, nothing was
                        // stopped and the pause is skipped.
                        if (ModbusStop)
                        {
                            // A single 3 second pause covers all stopped devices, and only when at
                            // least one was stopped. It blocks the UI thread for that time.
                            System.Threading.Thread.Sleep(3000);
                            // The flag is cleared so that a later check cannot pause again for
                            // devices already handled in this pass.
                            ModbusStop = false;
                        }
                    }
                }
                else
                {
                    //  get name of file to load
                    temp = pjcomboBox.Items[itemindex].ToString();
                    // The project file is looked up in the application folder under the name shown
                    // in the combo box.
                    temp = AppPath + "\\" + temp;
                    // try to load file.
                     
                    try
                    {
                        // load xml document structure and data from file.
                        XmlDocument xmlDoc = new XmlDocument();
                        // The file is loaded before anything is cleared. A file that cannot be
                        // read or parsed throws into the catch below and leaves the current screen
                        // and sources untouched.
                        xmlDoc.Load(temp);
                        // clear screen from all Widgets
                        realtimeviewtoppanel.Controls.Clear();

                        // Same shutdown as for entry 0. It must run before the new servers are
                        // read, because the loader only reuses slots marked 255.
                        if (m_ClientUsed == "NORDY")
                        {
                            // Runs only after the file has parsed, so a bad file leaves the old
                            // OPC servers connected.
                            for (j = 0; j < m_OpcRealTimeViewServers.Length; j++)
                            {
                                // As on entry 0, free slots are passed over and only slots holding
                                // a server are disconnected and freed.
                                if (m_OpcRealTimeViewServers[j].ServerID != 255)
                                {
                                    m_OpcRealTimeViewServers[j].ConnectionRetryCount = 0;
                                    m_OpcRealTimeViewServers[j].m_MyClient[0]._Disconnect(m_OpcRealTimeViewServers, j, false, true);
                                    // From this point the slot counts as free, so the loader below
                                    // may write the new project's server into it.
                                    m_OpcRealTimeViewServers[j].ServerID = 255;
                                    m_OpcRealTimeViewServers[j].ItemsHT.Clear();
                                    // Item entries are freed in the same way as on entry 0, so the
                                    // loader starts each slot with all entries free.
                                    for (k = 0; k < m_OpcRealTimeViewServers[j].OpcItem.Length; k++)
                                    {
                                        if (m_OpcRealTimeViewServers[j].OpcItem[k].TagName != "")
                                        {
                                            m_OpcRealTimeViewServers[j].OpcItem[k].TagName = "";
                                            m_OpcRealTimeViewServers[j].OpcItem[k].Alliance = "";
                                            // Emptying the child list now matters, because the
                                            // loader appends child items to the list of whichever
                                            // entry it fills.
                                            m_OpcRealTimeViewServers[j].OpcItem[k].ChildrenItems.Clear();
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_ClientUsed == "MODBUS")
                        {
                            // The same fixed 50 slots are walked as on entry 0. A slot with an
                            // empty IP is not touched.
                            for (j = 0; j < 50; j++)
                            {
                                if (m_ModbusDeviceMgrServer[j].IP != "")
                                {
                                    // Manager-owned devices stay connected across a project
                                    // change. Only their real-time flags are cleared below.
                                    if (!m_ModbusDeviceMgrServer[j].IsDeviceManager)
                                    {
                                        if (!m_ModbusDeviceMgrServer[j].IsRecording)
                                        {
                                            // Receiving stops before the reinitialise, in the same
                                            // order as on entry 0.
                                            m_ModbusDeviceMgrServer[j].myModbus.Modbus_ReceiveStop();
                                            ReinitializeModbusServer(m_ModbusDeviceMgrServer, j, false, false, false);
                                            ModbusStop = true;
                                        }
                                    }
                                    // Clearing the flag and the running bit for every used slot
                                    // resets the real-time state before the new Modbus section is
                                    // read.
                                    m_ModbusDeviceMgrServer[j].IsRealTimeView = false;
                                    m_ModbusDeviceMgrServer[j].RunningType &= (byte)~ModbusRunningRealTimeView;
                                }
                            }
                            // One shared pause follows the whole pass. The widget teardown below
                            // waits for it.
                            if (ModbusStop)
                            {
                                System.Threading.Thread.Sleep(3000);
                                ModbusStop = false;
                            }
                        }

                        // clear widgets queue
                        for (j = 0; j < TheSmallThermometerViewWidgets.Count; j++)
                        {
                            // Each entry is cast to its concrete widget type, and that widget's
                            // direct child controls are disposed in index order. The widget itself
                            // was already taken off the panel by the Controls.Clear call above.
                            for (k = 0; k < ((SmallThermometerWgt)TheSmallThermometerViewWidgets[j]).Controls.Count; k++)
                            {
                                ((SmallThermometerWgt)TheSmallThermometerViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // Emptying the list leaves the newly built small thermometers as its only
                        // entries.
                        TheSmallThermometerViewWidgets.Clear();

                        // Large thermometer widgets are torn down the same way, through their own
                        // list and type.
                        for (j = 0; j < TheThermometerViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((LargeThermometerWidget)TheThermometerViewWidgets[j]).Controls.Count; k++)
                            {
                                ((LargeThermometerWidget)TheThermometerViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // After the Clear, the large thermometer list holds only what this load
                        // adds.
                        TheThermometerViewWidgets.Clear();

                        // Small digital widgets have their child controls disposed through their
                        // own list.
                        for (j = 0; j < TheSmallDigitalViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((SmallDigitalWidget)TheSmallDigitalViewWidgets[j]).Controls.Count; k++)
                            {
                                ((SmallDigitalWidget)TheSmallDigitalViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // The small digital list is emptied before the new widgets are added.
                        TheSmallDigitalViewWidgets.Clear();

                        // Large digital widgets are handled the same way as the small ones,
                        // through their own list.
                        for (j = 0; j < TheDigitalViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((LargeDigitalWidget)TheDigitalViewWidgets[j]).Controls.Count; k++)
                            {
                                ((LargeDigitalWidget)TheDigitalViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // The large digital list is emptied.
                        TheDigitalViewWidgets.Clear();

                        // Small display-double widgets are disposed through their own list, cast
                        // to their own type.
                        for (j = 0; j < TheSmallDoubleViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((SmallDisplayDoubleWidget)TheSmallDoubleViewWidgets[j]).Controls.Count; k++)
                            {
                                ((SmallDisplayDoubleWidget)TheSmallDoubleViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // The small display-double list is emptied.
                        TheSmallDoubleViewWidgets.Clear();

                        // Large display-double widgets are handled the same way through their
                        // list.
                        for (j = 0; j < TheDoubleViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((LargeDisplayDoubleWidget)TheDoubleViewWidgets[j]).Controls.Count; k++)
                            {
                                ((LargeDisplayDoubleWidget)TheDoubleViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // The large display-double list is emptied.
                        TheDoubleViewWidgets.Clear();

                        // Small bar widgets are disposed through their own list.
                        for (j = 0; j < TheSmallBarViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((SmallBarWidget)TheSmallBarViewWidgets[j]).Controls.Count; k++)
                            {
                                ((SmallBarWidget)TheSmallBarViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // The small bar list is emptied.
                        TheSmallBarViewWidgets.Clear();

                        // Large bar widgets are cast to the LargeBarWiget type that this list
                        // holds.
                        for (j = 0; j < TheBarViewWidgets.Count; j++)
                        {
                            for (k = 0; k < ((LargeBarWiget)TheBarViewWidgets[j]).Controls.Count; k++)
                            {
                                ((LargeBarWiget)TheBarViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // The large bar list is emptied.
                        TheBarViewWidgets.Clear();

                        // Trends need one more step than the other widgets: their rotate timer is
                        // disposed before their child controls.
                        for (j = 0; j < TheTrendViewWidgets.Count; j++)
                        {
                            // Trend_S is read as a copy. Its rotate timer is disposed through that
                            // copy, and the copy is written back into the widget.
                            TrendWidget.Trend_Struct oldTrendStruct = ((TrendWidget)TheTrendViewWidgets[j]).Trend_S;
                            oldTrendStruct.RotateTimer.Dispose();
                            ((TrendWidget)TheTrendViewWidgets[j]).Trend_S = oldTrendStruct;
                            // The trend's child controls are then disposed in index order, as for
                            // the other widget types.
                            for (k = 0; k < ((TrendWidget)TheTrendViewWidgets[j]).Controls.Count; k++)
                            {
                                ((TrendWidget)TheTrendViewWidgets[j]).Controls[k].Dispose();
                            }
                        }
                        // With this list emptied, the trend timer check further down counts only
                        // trends from the new file.
                        TheTrendViewWidgets.Clear();


                        // if blank file, stop function
                        if (pjcomboBox.SelectedItem.ToString() == "blank.prj")
                        {
                            // The blank project leaves an empty screen. The sources stopped above
                            // are not restarted.
                            this.Cursor = Cursors.Default;
                            // The widget refresh timer is turned off because there are no widgets
                            // left to refresh.
                            viewWidgetUpdatetimer.Enabled = false;
                            // The trend refresh timer is turned off as well. The supervision timer
                            // is left in its current state.
                            viewTrendUpdatetimer.Enabled = false;
                            // Returning here skips the servers, the widgets and the restart
                            // section.
                            return;
                        }

                        // A file without a Connection node is treated as an OPC project.
                        temp = "NORDY";
                        // The XPath is absolute, so the Connection node must sit directly under
                        // the HeadTag root. When it is missing, SelectSingleNode returns null and
                        // the "NORDY" default stands.
                        XmlNode xconn = xmlDoc.SelectSingleNode("/HeadTag/Connection");
                        if (xconn != null)
                        {
                            // The whole inner text of Connection is taken, including any
                            // surrounding spaces, which the substring test below tolerates.
                            temp = xconn.InnerText;
                            // Upper-casing lets a file that says "modbus" or "Nordy" match the
                            // upper-case client names.
                            temp = temp.ToUpper();
                        }
                        // This is a substring test on the upper-cased text. By this point the old
                        // widgets are already gone and the sources stopped, so a mismatch leaves
                        // an empty screen.
                        if (temp.Contains(m_ClientUsed) == false)
                        {
                            // The message is shown after the teardown, so the user sees it over an
                            // already emptied panel.
                            MessageBox.Show("The connection type in the file does not match the one that is used in the application. File not loaded.");
                            this.Cursor = Cursors.Default;
                            // The timers keep their previous state on this path, but no widget
                            // lists remain for them to walk.
                            return;
                        }
 
                        // Only the OPC branch reads Servers from the file. The Modbus branch hands
                        // the whole document to ReadModbusServerFromFile.
                        if (m_ClientUsed == "NORDY")
                        {
                            // map xmp file content to connection struct.
                            // get the connection section of the file
                            XmlNodeList conn_xml = xmlDoc.SelectNodes("/HeadTag/Servers/S_erver");
                            // The S_erver nodes are handled in document order, so the first node
                            // goes into the lowest free slot.
                            foreach (XmlNode itm_xn in conn_xml)
                            {
                                // Each S_erver node takes the first free slot. When every slot is
                                // in use, the node is skipped with no message.
                                for (j = 0; j < m_OpcRealTimeViewServers.Length; j++)
                                {
                                    // Because the teardown freed every slot, the first S_erver
                                    // node normally lands in slot 0, the second in slot 1, and so
                                    // on.
                                    if (m_OpcRealTimeViewServers[j].ServerID == 255)
                                    {
                                        // Server fields are read by child position, not by name.
                                        // The order is path, application id, description,
                                        // ServerID, update rate, item list.
                                        m_OpcRealTimeViewServers[j].Path = itm_xn.ChildNodes.Item(0).InnerText;
                                        // Child 1 fills appID as plain text, read by position like
                                        // the path before it.
                                        m_OpcRealTimeViewServers[j].appID = itm_xn.ChildNodes.Item(1).InnerText;
                                        m_OpcRealTimeViewServers[j].Description = itm_xn.ChildNodes.Item(2).InnerText;
                                        // this property defines where data goes from exhibitor to navigator.
                                        m_OpcRealTimeViewServers[j].ServerID = Convert.ToByte(itm_xn.ChildNodes.Item(3).InnerText);
                                        // Convert.ToInt32 uses the current culture. Non-numeric
                                        // text throws into the catch below, and slots filled so
                                        // far stay filled.
                                        m_OpcRealTimeViewServers[j].UpdateRate = Convert.ToInt32(itm_xn.ChildNodes.Item(4).InnerText);
                                        // Only direct Itm children of the sixth child are taken.
                                        // Any other element in that list is ignored.
                                        XmlNodeList m_xml = itm_xn.ChildNodes.Item(5).SelectNodes("Itm");
                                        foreach (XmlNode n_xml in m_xml)
                                        {
                                            // Each Itm goes into the first item with an empty
                                            // TagName. The break leaves k on that slot, so the
                                            // child items below attach to the same item.
                                            for (k = 0; k < m_OpcRealTimeViewServers[j].OpcItem.Length; k++)
                                            {
                                                // Within one server, each Itm takes the lowest free
                                                // entry, so item order in the file becomes entry
                                                // order.
                                                if (m_OpcRealTimeViewServers[j].OpcItem[k].TagName == "")
                                                {
                                                    // get item parameters from opc section
                                                    m_OpcRealTimeViewServers[j].OpcItem[k].TagName = n_xml.ChildNodes.Item(0).InnerText;
                                                    // Alliance is stored as it appears in the file, with
                                                    // no check.
                                                    m_OpcRealTimeViewServers[j].OpcItem[k].Alliance = n_xml.ChildNodes.Item(1).InnerText;

                                                    // Only the exact text "True" enables the item. Any
                                                    // other text, including "true", disables it.
                                                    if (n_xml.ChildNodes.Item(2).InnerText == "True")
                                                        m_OpcRealTimeViewServers[j].OpcItem[k].Enabled = true;
                                                    else
                                                        m_OpcRealTimeViewServers[j].OpcItem[k].Enabled = false;

                                                    // The literal text "null" restores a null value. Any
                                                    // other text is kept as a string.
                                                    if ((n_xml.ChildNodes.Item(3).InnerText) == "null")
                                                        m_OpcRealTimeViewServers[j].OpcItem[k].Value = null;
                                                    else
                                                        m_OpcRealTimeViewServers[j].OpcItem[k].Value = (n_xml.ChildNodes.Item(3).InnerText);

                                                    // vt is read as a plain int. It is stored with no
                                                    // check against any list of allowed values.
                                                    m_OpcRealTimeViewServers[j].OpcItem[k].vt = (Convert.ToInt32(n_xml.ChildNodes.Item(4).InnerText));

                                                    // The server handle is restored from the file as
                                                    // saved, not requested anew here.
                                                    m_OpcRealTimeViewServers[j].OpcItem[k].ServerHandle = (Convert.ToInt32(n_xml.ChildNodes.Item(5).InnerText));

                                                    // The client handle is restored the same way, from
                                                    // child 6 of the Itm node.
                                                    m_OpcRealTimeViewServers[j].OpcItem[k].ClientHandle = (Convert.ToInt32(n_xml.ChildNodes.Item(6).InnerText));

                                                    // Convert.ToDateTime parses the timestamp with the
                                                    // current culture settings.
                                                    m_OpcRealTimeViewServers[j].OpcItem[k].TimeStamp = (Convert.ToDateTime(n_xml.ChildNodes.Item(7).InnerText));

                                                    // IsActive follows the same exact "True" rule as
                                                    // Enabled. Any other spelling gives false.
                                                    if (n_xml.ChildNodes.Item(8).InnerText == "True")
                                                        m_OpcRealTimeViewServers[j].OpcItem[k].IsActive = true;
                                                    else
                                                        m_OpcRealTimeViewServers[j].OpcItem[k].IsActive = false;
                                                    // The break ends the search as soon as one entry is
                                                    // filled. Without it, one Itm would fill every free
                                                    // entry of the server.
                                                    break;
                                                }
                                            }

                                            // Child items come from the tenth child of the Itm.
                                            // The item array needs a free entry for every Itm:
                                            // with none left, k ends at OpcItem.Length and the Add
                                            // below throws into the catch.
                                            XmlNodeList cm_xml = n_xml.ChildNodes.Item(9).SelectNodes("ChildItm");
                                            foreach (XmlNode cn_xml in cm_xml)
                                            {
                                                // A fresh ChildItm is made for each node, so no
                                                // fields carry over from the previous child.
                                                OPC_ChildItem.ChildItm cim;
                                                cim = new OPC_ChildItem.ChildItm();
                                                cim.TagName = cn_xml.ChildNodes.Item(0).InnerText;
                                                cim.Alliance = cn_xml.ChildNodes.Item(1).InnerText;
                                                // The null rule matches the one for item values:
                                                // only the exact text "null" becomes null.
                                                if ((cn_xml.ChildNodes.Item(2).InnerText) == "null")
                                                    cim.Value = null;
                                                else
                                                    cim.Value = (cn_xml.ChildNodes.Item(2).InnerText);
                                                // Type.GetType returns null for a type name it
                                                // cannot resolve, and vvt then stays null.
                                                cim.vvt = Type.GetType(cn_xml.ChildNodes.Item(3).InnerText);

                                                // Only a child named DateTime that has a value is
                                                // turned back into a DateTime. All other child
                                                // values stay strings.
                                                if (cim.TagName == "DateTime" && cim.Value != null)
                                                {
                                                    // DateTime.Parse uses the current culture. A
                                                    // timestamp saved under a different date format can
                                                    // throw here and end the load in the catch.
                                                    cim.Value = DateTime.Parse((string)cim.Value);
                                                }

                                                // The child is appended to the entry that the search
                                                // above filled. k still points at it because of the
                                                // break.
                                                m_OpcRealTimeViewServers[j].OpcItem[k].ChildrenItems.Add(cim);
                                            }
                                        }
                                        // This break makes each S_erver node fill exactly one
                                        // slot. Without it, one node would fill every free slot.
                                        break;
                                    }
                                }
                            }
                        }
                        else if (m_ClientUsed == "MODBUS")
                        {
                            // When the Modbus section cannot be read, loading stops here. The
                            // screen is left cleared and no sources are restarted.
                            if (ReadModbusServerFromFile(m_ModbusDeviceMgrServer, xmlDoc, ModbusForRealTimeView, false) == false)
                            {
                                // A false return leaves the panel empty and the Modbus devices
                                // stopped. The timers are not touched on this path.
                                this.Cursor = Cursors.Default;
                                realtimeviewtoppanel.Focus();
                                // Returning early skips widget building, the device restart and
                                // the timer start.
                                return;
                            }
                        }

                        // get the widgets section of the file
                        xn = xmlDoc.SelectNodes("/HeadTag/Widgets/Widget");
                        // for each widget in the list
  
                        Iocomp.Instrumentation.Standard.SevenSegmentAnalog chanSevenseg = null;
                        // displayDouble points at the inner display of whichever display-double
                        // widget is being built.
                        Iocomp.Instrumentation.Standard.DisplayDouble displayDouble = null;
                        // chanbar points at the inner linear gauge of whichever bar widget is
                        // being built.
                        Iocomp.Instrumentation.Standard.GaugeLinear chanbar = null;

                        // Each widget is built in full and added to the panel before the next one
                        // is read. An error in a later widget leaves the earlier ones in place.
                        foreach (XmlNode itm_xn in xn)
                        {
                            // load type of widget
                            string WidgetType = itm_xn.ChildNodes.Item(0).InnerText;
                            // An unknown widget type matches no case in the switch and is skipped.
                            int WidgetTypeRead = int.Parse(WidgetType);

                            // int.Parse on child 0 throws on any non-integer type text. That ends
                            // the whole load in the catch, not just this widget.
                            switch (WidgetTypeRead)
                            {
                                 ///////////////  small thermometer widget //////////////////
                                case (int)WidgetConfigDlg.Widget.SmallThermometer:
                                    // insert object
                                    SmallThermometerWgt newthermom = new SmallThermometerWgt();
                                    // The thermometer settings are collected in a local and
                                    // written back into the widget once, near the end of this
                                    // case.
                                    SmallThermometerWgt.Thermometer_struct TheThermometerStruct;
                                    TheThermometerStruct = newthermom.Thermometer_S;
                                    // Scale, colours, font and size below are set through this
                                    // reference straight on the widget's inner thermometer.
                                    chanthermometer = newthermom.chanthermometer;

                                    // read contents
                                    // thermometerpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    // Children 1 and 2 give the widget's x and y in
                                    // realtimeviewtoppanel coordinates. int.Parse rejects text
                                    // such as "10.5".
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    newthermom.Location = new Point(i, r);
                                    // thermometerpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    // Children 3 and 4 size the inner thermometerpanel, not the
                                    // widget control itself.
                                    w = int.Parse(temp);
                                    // thermometerpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set thermometer component size according to panel
                                    newthermom.thermometerpanel.Width = w;
                                    newthermom.thermometerpanel.Height = h;

                                    // thermometer properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    // bool.Parse accepts "True" or "true" in any letter case and
                                    // throws on anything else. This is looser than the exact
                                    // "True" test used for OPC items.
                                    TheThermometerStruct.useOPCItem = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    // Min is set before Span. Span is computed from the two parsed
                                    // values, not from the current gauge state.
                                    mi = double.Parse(temp);
                                    chanthermometer.ScaleRange.Min = mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    ma = double.Parse(temp);
                                    // The scale is stored as a minimum and a span. For example,
                                    // min -20 and max 120 give a span of 140.
                                    chanthermometer.ScaleRange.Span = ma - mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    // Colours are stored as hexadecimal ARGB. For example,
                                    // "FF0000FF" parses to the negative int -16776961, which is
                                    // opaque blue.
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The four colours follow the property list in a fixed order:
                                    // major tick line, major tick text, minor tick line, pointer.
                                    chanthermometer.ScaleDisplay.TickMajor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanthermometer.ScaleDisplay.TickMajor.ForeColor = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanthermometer.ScaleDisplay.TickMinor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // Child 6 of the property list sets the pointer colour.
                                    chanthermometer.Pointer.ForeColor = clr;
                                    // The font family name is used exactly as stored in the file.
                                    lfont = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    // Font sizes are parsed with DefaultCulture. The double.Parse
                                    // calls around it use the current culture.
                                    size = float.Parse(itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture); ;
                                    // The style text is compared exactly, so "bold" in lower case
                                    // gives a regular font.
                                    fontstyle = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    font_Style = FontStyle.Regular;
                                    // Any style text other than Bold or Italic gives a regular
                                    // font.
                                    if (fontstyle == "Bold")
                                        font_Style = FontStyle.Bold;
                                    else if (fontstyle == "Italic")
                                        font_Style = FontStyle.Italic;
                                    else if (fontstyle == "Regular")
                                        font_Style = FontStyle.Regular;
                                    // When the family named in the file is not installed, the Font
                                    // constructor falls back to a default family. It does not
                                    // throw.
                                    chanthermometer.Font = new Font(lfont, size, font_Style);

                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    // The id and name pairs for the value, the minimum and the
                                    // maximum are stored as text, just as the file holds them.
                                    TheThermometerStruct.id = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    TheThermometerStruct.name = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    // minId and minName come from children 12 and 13, right after
                                    // the main id and name.
                                    TheThermometerStruct.minId = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    TheThermometerStruct.minName = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
                                    // maxId and maxName come from children 14 and 15.
                                    TheThermometerStruct.maxId = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
                                    TheThermometerStruct.maxName = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
                                    // The internal alarm flag comes before the two set points in
                                    // the thermometer layout.
                                    TheThermometerStruct.useInternalAlarm = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
                                    // The high and low set points are parsed with double.Parse in
                                    // the current culture. Nothing checks that the high point lies
                                    // above the low point.
                                    TheThermometerStruct.HAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
                                    TheThermometerStruct.LAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
                                    // IsActivated is set on the widget itself, not on the struct
                                    // copy.
                                    newthermom.IsActivated = bool.Parse(temp);

                                    // thermometer panel size taken from thermometer
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
                                    // Children 20 and 21 size the thermometer gauge inside the
                                    // panel, separate from the panel size read earlier.
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
                                    h = int.Parse(temp);
                                    chanthermometer.Size = new Size(w, h);
                                    
                                    // assign to struct
                                    newthermom.Thermometer_S = TheThermometerStruct;

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    // The reset has no effect, because each label overwrites j
                                    // with its stored index.
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        // The label slot comes from the index stored in the file.
                                        // A repeated index replaces the earlier label object in
                                        // the array, but the earlier one stays in the panel's
                                        // controls.
                                        j = int.Parse(temp);
                                        // The stored index must lie within the widget's Labels
                                        // array. Otherwise an IndexOutOfRangeException ends the
                                        // load in the catch.
                                        newthermom.Labels[j] = new labelControl();
                                        // The label keeps its own slot number in m_Index, matching
                                        // its position in the array.
                                        newthermom.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        // The colour is applied to the inner label of the label
                                        // control, not to the control itself.
                                        newthermom.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // Label x and y are relative to the thermometer panel the
                                        // label is added to, not to the main panel.
                                        newthermom.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        // The label font size uses DefaultCulture, like the widget
                                        // font size.
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font is built from the same three fields, in
                                        // the same order, as the widget font.
                                        newthermom.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        // m_Name and m_Id are copied as text, in that order, from
                                        // children 7 and 8.
                                        newthermom.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        newthermom.Labels[j].m_Id = temp ;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // m_Precision is parsed as an integer. It is stored for
                                        // the label, and no rounding is done here.
                                        newthermom.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        // The label starts with the text saved in the file.
                                        newthermom.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w =  int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h =  int.Parse(temp);
                                        // The label control's size comes from children 11 and 12.
                                        newthermom.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        // The overrange message text from child 13 is stored with
                                        // the label.
                                        newthermom.Labels[j].overangeMsg = temp;

                                        // insert label into thermometer panel
                                        newthermom.thermometerpanel.Controls.Add(newthermom.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    newthermom.m_serverTV = serverTV;
                                    // The widget receives the shared application path, client type
                                    // and selected language as copies of the form's current
                                    // values.
                                    newthermom.m_apppath = AppPath;
                                    newthermom.m_clientused = m_ClientUsed;
                                    // The language is read once at build time. A later language
                                    // change on the form does not reach these fields through this
                                    // code.
                                    newthermom.m_LanguageSelected = m_LanguageS.LanguageSelected;
   
                                    // set mouse pointer
                                    newthermom.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(newthermom);
                                    // insert widget into queue
                                    TheSmallThermometerViewWidgets.Add(newthermom);
                                    // Ends the small thermometer case. The widget is on the panel
                                    // and in its list at this point.
                                    break;
                                 ///////////////  thermometer widget //////////////////
                                case (int)WidgetConfigDlg.Widget.LargeThermometer:
                                    // insert object
                                    LargeThermometerWidget bigthermom = new LargeThermometerWidget();
                                    // The large thermometer reads the same child positions as the
                                    // small one. Only the widget type, the inner panel name
                                    // thermopanel and the list it joins differ.
                                    LargeThermometerWidget.Thermometer_struct TheBigThermometerStruct;
                                    TheBigThermometerStruct = bigthermom.Thermometer_S;
                                    // The same chanthermometer reference is now pointed at the
                                    // large widget's gauge.
                                    chanthermometer = bigthermom.chanthermometer;

                                    // read contents
                                    // thermometerpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // The large widget's location uses the same panel coordinates
                                    // as the small one.
                                    bigthermom.Location = new Point(i, r);
                                    // thermometerpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // thermometerpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set thermometer component size according to panel
                                    bigthermom.thermopanel.Width = w;
                                    bigthermom.thermopanel.Height = h;

                                    // thermometer properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    // The OPC flag is the first property child, as in the small
                                    // thermometer.
                                    TheBigThermometerStruct.useOPCItem = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    mi = double.Parse(temp);
                                    chanthermometer.ScaleRange.Min = mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    ma = double.Parse(temp);
                                    // Span is max minus min, so a file with max below min gives a
                                    // negative span.
                                    chanthermometer.ScaleRange.Span = ma - mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The colours are read in the same order as the small
                                    // thermometer: major tick, major tick text, minor tick,
                                    // pointer.
                                    chanthermometer.ScaleDisplay.TickMajor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanthermometer.ScaleDisplay.TickMajor.ForeColor = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanthermometer.ScaleDisplay.TickMinor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanthermometer.Pointer.ForeColor = clr;
                                    lfont = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    // The widget font size uses DefaultCulture, while the scale
                                    // limits above use the current culture.
                                    size = float.Parse(itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture); ;
                                    fontstyle = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    font_Style = FontStyle.Regular;
                                    if (fontstyle == "Bold")
                                        font_Style = FontStyle.Bold;
                                    else if (fontstyle == "Italic")
                                        font_Style = FontStyle.Italic;
                                    else if (fontstyle == "Regular")
                                        font_Style = FontStyle.Regular;
                                    // Only Bold, Italic and Regular are recognised. Any other
                                    // style text leaves the font regular.
                                    chanthermometer.Font = new Font(lfont, size, font_Style);

                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    // The text fields and alarm fields from child 10 to child 18
                                    // follow the same order as in the small thermometer.
                                    TheBigThermometerStruct.id = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    TheBigThermometerStruct.name = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    TheBigThermometerStruct.minId = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    TheBigThermometerStruct.minName = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
                                    TheBigThermometerStruct.maxId = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
                                    TheBigThermometerStruct.maxName = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
                                    TheBigThermometerStruct.useInternalAlarm = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
                                    // The high and low set points use current-culture double
                                    // parsing.
                                    TheBigThermometerStruct.HAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
                                    TheBigThermometerStruct.LAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
                                    // IsActivated is child 19, as in the small thermometer.
                                    bigthermom.IsActivated = bool.Parse(temp);

                                    // thermometer panel size taken from thermometer
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
                                    h = int.Parse(temp);
                                    // Children 20 and 21 size the gauge inside thermopanel.
                                    chanthermometer.Size = new Size(w, h);

                                    // assign to struct
                                    bigthermom.Thermometer_S = TheBigThermometerStruct;
                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        j = int.Parse(temp);
                                        // A label index outside the Labels array throws and ends
                                        // the load in the catch.
                                        bigthermom.Labels[j] = new labelControl();
                                        bigthermom.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        bigthermom.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to thermopanel.
                                        bigthermom.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font uses the same three fields as the widget
                                        // font.
                                        bigthermom.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        bigthermom.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        bigthermom.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer from child 9.
                                        bigthermom.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        bigthermom.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        bigthermom.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        bigthermom.Labels[j].overangeMsg = temp;

                                        // insert label into thermometer panel
                                        bigthermom.thermopanel.Controls.Add(bigthermom.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    bigthermom.m_serverTV = serverTV;
                                    // The same application path, client type and language are
                                    // handed to the large thermometer.
                                    bigthermom.m_apppath = AppPath;
                                    bigthermom.m_clientused = m_ClientUsed;
                                    bigthermom.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    bigthermom.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(bigthermom);
                                    // insert widget into queue
                                    TheThermometerViewWidgets.Add(bigthermom);
                                    // Ends the large thermometer case. The widget now sits in the
                                    // large thermometer list.
                                    break;
                                 ///////////////  small digital widget //////////////////
                                case (int)WidgetConfigDlg.Widget.SmallDigital:
                                    // insert object
                                    SmallDigitalWidget newdigitalanalog = new SmallDigitalWidget();
                                    // Digital widgets have no scale, font or OPC flag in their
                                    // property list. It starts directly with three colours, so the
                                    // child positions differ from the thermometer layout.
                                    SmallDigitalWidget.Digital_Struct TheDigitalStruct;
                                    TheDigitalStruct = newdigitalanalog.Digital_S;
                                    // chanSevenseg points at the seven-segment display inside the
                                    // new widget.
                                    chanSevenseg = newdigitalanalog.digitalAnalogWgt;


                                    // read contents
                                    // digitalpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // Children 1 and 2 are the widget location, as for every type.
                                    newdigitalanalog.Location = new Point(i, r);
                                    // digitalpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // digitalpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set chanSevenseg component size according to panel
                                    newdigitalanalog.digitalpanel.Width = w;
                                    // Children 3 and 4 size digitalpanel.
                                    newdigitalanalog.digitalpanel.Height = h;


                                    // chanSevenseg properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // Property children 0 to 2 give the outline, border and lit
                                    // segment colours, in that order.
                                    chanSevenseg.Outline.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanSevenseg.Border.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanSevenseg.Segment.ColorOn = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    // id and name are children 3 and 4. Digital widgets have no
                                    // min or max id fields.
                                    TheDigitalStruct.id = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    TheDigitalStruct.name = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    // The digital alarm flag comes before its two set points, as
                                    // in the thermometer.
                                    TheDigitalStruct.useInternalAlarm = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    TheDigitalStruct.HAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    TheDigitalStruct.LAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
                                    // The overrange message is kept on the digital widget's own
                                    // struct.
                                    TheDigitalStruct.overangeMsg = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    // IsActivated is child 9 here, not child 19 as for
                                    // thermometers.
                                    newdigitalanalog.IsActivated = bool.Parse(temp);

                                    // chanSevenseg panel size taken from chanSevenseg
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    h = int.Parse(temp);
                                    // Children 10 and 11 size the seven-segment display inside
                                    // digitalpanel.
                                    chanSevenseg.Size = new Size(w, h);
                                    
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    // AutoPrecision is a property of the widget itself.
                                    newdigitalanalog.AutoPrecision = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    // The fixed precision is written on the display through the
                                    // widget's field. That is the same control chanSevenseg refers
                                    // to.
                                    newdigitalanalog.digitalAnalogWgt.Precision = int.Parse(temp);
  
                                    // assign to struct
                                    newdigitalanalog.Digital_S = TheDigitalStruct;
                                    

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        j = int.Parse(temp);
                                        // The stored label index must fit the widget's Labels
                                        // array.
                                        newdigitalanalog.Labels[j] = new labelControl();
                                        newdigitalanalog.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        newdigitalanalog.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to digitalpanel.
                                        newdigitalanalog.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font uses the usual three fields.
                                        newdigitalanalog.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        newdigitalanalog.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        newdigitalanalog.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        newdigitalanalog.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        newdigitalanalog.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        newdigitalanalog.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        newdigitalanalog.Labels[j].overangeMsg = temp;

                                        // insert label into chanSevenseg panel
                                        newdigitalanalog.digitalpanel.Controls.Add(newdigitalanalog.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    newdigitalanalog.m_serverTV = serverTV;
                                    newdigitalanalog.m_apppath = AppPath;
                                    newdigitalanalog.m_clientused = m_ClientUsed;
                                    // The language is copied once into the widget.
                                    newdigitalanalog.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    newdigitalanalog.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(newdigitalanalog);
                                    // insert widget into queue
                                    TheSmallDigitalViewWidgets.Add(newdigitalanalog);
                                    // Ends the small digital case.
                                    break;
                                 ///////////////  digital widget //////////////////
                                case (int)WidgetConfigDlg.Widget.LargeDigital:
                                    // insert object
                                    LargeDigitalWidget bigdigitalanalog = new LargeDigitalWidget();
                                    // The large digital widget reads the same child positions as
                                    // the small one. Its inner panel is called panelDigital.
                                    LargeDigitalWidget.Digital_Struct TheBigDigitalStruct;
                                    TheBigDigitalStruct = bigdigitalanalog.Digital_S;
                                    // chanSevenseg is pointed at the large widget's display.
                                    chanSevenseg = bigdigitalanalog.digitalAnalogWgt;


                                    // read contents
                                    // digitalpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // Location uses children 1 and 2.
                                    bigdigitalanalog.Location = new Point(i, r);
                                    // digitalpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // digitalpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set chanSevenseg component size according to panel
                                    bigdigitalanalog.panelDigital.Width = w;
                                    // Children 3 and 4 size panelDigital.
                                    bigdigitalanalog.panelDigital.Height = h;


                                    // chanSevenseg properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The three colours are read in the same order as for the
                                    // small digital widget.
                                    chanSevenseg.Outline.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanSevenseg.Border.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanSevenseg.Segment.ColorOn = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    // Fields from id to overrange message use children 3 to 8.
                                    TheBigDigitalStruct.id = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    TheBigDigitalStruct.name = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    TheBigDigitalStruct.useInternalAlarm = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    // The set points use current-culture double parsing.
                                    TheBigDigitalStruct.HAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    TheBigDigitalStruct.LAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
                                    TheBigDigitalStruct.overangeMsg = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    // IsActivated is child 9.
                                    bigdigitalanalog.IsActivated = bool.Parse(temp);

                                    // chanSevenseg panel size taken from chanSevenseg
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    h = int.Parse(temp);
                                    // The display size comes from children 10 and 11.
                                    chanSevenseg.Size = new Size(w, h);
                                    
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    // AutoPrecision is child 12 and the fixed precision is child
                                    // 13, as in the small digital widget.
                                    bigdigitalanalog.AutoPrecision = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    bigdigitalanalog.digitalAnalogWgt.Precision = int.Parse(temp);
                                    
                                    
                                    // assign to struct
                                    bigdigitalanalog.Digital_S = TheBigDigitalStruct;
                                    

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        j = int.Parse(temp);
                                        // A label index outside the Labels array throws into the
                                        // catch.
                                        bigdigitalanalog.Labels[j] = new labelControl();
                                        bigdigitalanalog.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        bigdigitalanalog.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to panelDigital.
                                        bigdigitalanalog.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;


                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font is built from children 4 to 6.
                                        bigdigitalanalog.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        bigdigitalanalog.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        bigdigitalanalog.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        bigdigitalanalog.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        bigdigitalanalog.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        bigdigitalanalog.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        bigdigitalanalog.Labels[j].overangeMsg = temp;

                                        // insert label into chanSevenseg panel
                                        bigdigitalanalog.panelDigital.Controls.Add(bigdigitalanalog.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    bigdigitalanalog.m_serverTV = serverTV;
                                    // The shared settings are copied into the large digital
                                    // widget.
                                    bigdigitalanalog.m_apppath = AppPath;
                                    bigdigitalanalog.m_clientused = m_ClientUsed;
                                    bigdigitalanalog.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    bigdigitalanalog.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(bigdigitalanalog);
                                    // insert widget into queue
                                    TheDigitalViewWidgets.Add(bigdigitalanalog);
                                    // Ends the large digital case.
                                    break;
                                 ///////////////  small Display double widget //////////////////
                                case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                                    // insert object
                                    SmallDisplayDoubleWidget newdisplaydouble = new SmallDisplayDoubleWidget();
                                    // Display-double widgets store a background, border and text
                                    // colour followed by a font. Their property indices therefore
                                    // run two ahead of the digital layout from id onward.
                                    SmallDisplayDoubleWidget.Digital_Struct TheDisplayDoubleStruct;
                                    TheDisplayDoubleStruct = newdisplaydouble.Digital_S;
                                    // displayDouble points at the inner display control of the new
                                    // widget.
                                    displayDouble = newdisplaydouble.displayDoubleCtl;
                                    // read contents
                                    // digitalpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // Location uses children 1 and 2.
                                    newdisplaydouble.Location = new Point(i, r);
                                    // digitalpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // digitalpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set displayDouble component size according to panel
                                    newdisplaydouble.panelDisplay.Width = w;
                                    // Children 3 and 4 size panelDisplay.
                                    newdisplaydouble.panelDisplay.Height = h;


                                    // displayDouble properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // Property children 0 to 2 give the background, border and
                                    // text colours, in that order.
                                    displayDouble.BackColor = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    displayDouble.Border.Color = clr;;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    displayDouble.ForeColor  = clr;
                                    // The font family, size and style are property children 3 to
                                    // 5.
                                    lfont = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    // The size is parsed with DefaultCulture.
                                    size = float.Parse(itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText, DefaultCulture);
                                    fontstyle = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    font_Style = FontStyle.Regular;
                                    if (fontstyle == "Bold")
                                        font_Style = FontStyle.Bold;
                                    else if (fontstyle == "Italic")
                                        font_Style = FontStyle.Italic;
                                    else if (fontstyle == "Regular")
                                        font_Style = FontStyle.Regular;
                                    // Unrecognised style text gives a regular font.
                                    displayDouble.Font = new Font(lfont, size, font_Style);


                                    
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    // id and name are children 6 and 7 here, two later than in the
                                    // digital layout.
                                    TheDisplayDoubleStruct.id = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    TheDisplayDoubleStruct.name = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
                                    // The alarm flag is child 8, followed by the high and low set
                                    // points.
                                    TheDisplayDoubleStruct.useInternalAlarm = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    // The set points are parsed in the current culture.
                                    TheDisplayDoubleStruct.HAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    TheDisplayDoubleStruct.LAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    // The overrange message is child 11.
                                    TheDisplayDoubleStruct.overangeMsg = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    // IsActivated is child 12.
                                    newdisplaydouble.IsActivated = bool.Parse(temp);

                                    // displayDouble panel size taken from displayDouble
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
                                    h = int.Parse(temp);
                                    // Children 13 and 14 size the display inside panelDisplay.
                                    displayDouble.Size = new Size(w, h);
                                    
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
                                    // AutoPrecision is child 15.
                                    newdisplaydouble.AutoPrecision = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
                                    // Unlike the digital widgets, the precision is set on the
                                    // display's TextFormatting.
                                    newdisplaydouble.displayDoubleCtl.TextFormatting.Precision = int.Parse(temp);
                                    // assign to struct
                                    newdisplaydouble.Digital_S = TheDisplayDoubleStruct;
                                    

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        j = int.Parse(temp);
                                        // The label index must lie within the Labels array.
                                        newdisplaydouble.Labels[j] = new labelControl();
                                        newdisplaydouble.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        newdisplaydouble.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to panelDisplay.
                                        newdisplaydouble.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font comes from children 4 to 6.
                                        newdisplaydouble.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        newdisplaydouble.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        newdisplaydouble.Labels[j].m_Id = temp ;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        newdisplaydouble.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        newdisplaydouble.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        newdisplaydouble.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        newdisplaydouble.Labels[j].overangeMsg = temp;

                                        // insert label into displayDouble panel
                                        newdisplaydouble.panelDisplay.Controls.Add(newdisplaydouble.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    newdisplaydouble.m_serverTV = serverTV;
                                    newdisplaydouble.m_apppath = AppPath;
                                    newdisplaydouble.m_clientused = m_ClientUsed;
                                    // The language is copied into the widget once.
                                    newdisplaydouble.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    newdisplaydouble.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(newdisplaydouble);
                                    // insert widget into queue
                                    TheSmallDoubleViewWidgets.Add(newdisplaydouble);
                                    // Ends the small display-double case.
                                    break;
                                 ///////////////  Display double widget //////////////////
                                case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                                    // insert object
                                    LargeDisplayDoubleWidget bigdisplaydouble = new LargeDisplayDoubleWidget();
                                    // The large display-double widget uses the same child
                                    // positions as the small one.
                                    LargeDisplayDoubleWidget.Digital_Struct TheBigDisplayDoubleStruct;
                                    TheBigDisplayDoubleStruct = bigdisplaydouble.Digital_S;
                                    // displayDouble is pointed at the large widget's display.
                                    displayDouble = bigdisplaydouble.displayDoubleCtl;


                                    // read contents
                                    // digitalpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // Location uses children 1 and 2.
                                    bigdisplaydouble.Location = new Point(i, r);
                                    // digitalpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // digitalpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set displayDouble component size according to panel
                                    bigdisplaydouble.panelDisplay.Width = w;
                                    // Children 3 and 4 size the large widget's panelDisplay.
                                    bigdisplaydouble.panelDisplay.Height = h;


                                    // displayDouble properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The background, border and text colours are read in the same
                                    // order as the small variant.
                                    displayDouble.BackColor = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    displayDouble.Border.Color = clr; ;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    displayDouble.ForeColor = clr;
                                    lfont = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    // The font size uses DefaultCulture.
                                    size = float.Parse(itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText, DefaultCulture);
                                    fontstyle = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    font_Style = FontStyle.Regular;
                                    if (fontstyle == "Bold")
                                        font_Style = FontStyle.Bold;
                                    else if (fontstyle == "Italic")
                                        font_Style = FontStyle.Italic;
                                    else if (fontstyle == "Regular")
                                        font_Style = FontStyle.Regular;
                                    // Only exact Bold or Italic change the style.
                                    displayDouble.Font = new Font(lfont, size, font_Style);



                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    // Fields from id to the overrange message use children 6 to
                                    // 11.
                                    TheBigDisplayDoubleStruct.id = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    TheBigDisplayDoubleStruct.name = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
                                    TheBigDisplayDoubleStruct.useInternalAlarm = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    // The set points use current-culture double parsing.
                                    TheBigDisplayDoubleStruct.HAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    TheBigDisplayDoubleStruct.LAlarmSP = double.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    TheBigDisplayDoubleStruct.overangeMsg = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    // IsActivated is child 12.
                                    bigdisplaydouble.IsActivated = bool.Parse(temp);

                                    // displayDouble panel size taken from displayDouble
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
                                    h = int.Parse(temp);
                                    // The display size comes from children 13 and 14.
                                    displayDouble.Size = new Size(w, h);
                                    
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
                                    // AutoPrecision is child 15, and the precision on
                                    // TextFormatting is child 16.
                                    bigdisplaydouble.AutoPrecision = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
                                    bigdisplaydouble.displayDoubleCtl.TextFormatting.Precision = int.Parse(temp);

                                    // assign to struct
                                    bigdisplaydouble.Digital_S = TheBigDisplayDoubleStruct;
                                    

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        j = int.Parse(temp);
                                        // A label index outside the Labels array throws into the
                                        // catch.
                                        bigdisplaydouble.Labels[j] = new labelControl();
                                        bigdisplaydouble.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        bigdisplaydouble.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to panelDisplay.
                                        bigdisplaydouble.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font comes from children 4 to 6.
                                        bigdisplaydouble.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        bigdisplaydouble.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        bigdisplaydouble.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        bigdisplaydouble.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        bigdisplaydouble.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        bigdisplaydouble.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        bigdisplaydouble.Labels[j].overangeMsg = temp;

                                        // insert label into displayDouble panel
                                        bigdisplaydouble.panelDisplay.Controls.Add(bigdisplaydouble.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    bigdisplaydouble.m_serverTV = serverTV;
                                    bigdisplaydouble.m_apppath = AppPath;
                                    bigdisplaydouble.m_clientused = m_ClientUsed;
                                    // The shared settings are copied into the widget.
                                    bigdisplaydouble.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    bigdisplaydouble.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(bigdisplaydouble);
                                    // insert widget into queue
                                    TheDoubleViewWidgets.Add(bigdisplaydouble);
                                    // Ends the large display-double case.
                                    break;
                                 ///////////////  Small Bar widget //////////////////
                                case (int)WidgetConfigDlg.Widget.SmallBar:
                                    // insert object
                                    SmallBarWidget newbar = new SmallBarWidget();
                                    // Bar widgets use the longest property list, 25 children. It
                                    // adds three section colours and two section boundaries after
                                    // the font.
                                    SmallBarWidget.Bar_struct TheBarStruct;
                                    TheBarStruct = newbar.Bar_S;
                                    // chanbar points at the linear gauge inside the new bar
                                    // widget.
                                    chanbar = newbar.gaugeLinear;

                                    // read contents
                                    // barpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // Location uses children 1 and 2.
                                    newbar.Location = new Point(i, r);
                                    // barpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // barpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set gaugeLinear component size according to panel
                                    newbar.panelBar.Width = w;
                                    // Children 3 and 4 size panelBar.
                                    newbar.panelBar.Height = h;

                                    
                                    // Bar properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    // The OPC flag is child 0, as in the thermometer layout.
                                    TheBarStruct.useOPCItem = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    mi = double.Parse(temp);
                                    // Min is set first, and Span is computed as max minus min from
                                    // the parsed values.
                                    chanbar.ScaleRange.Min = mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    ma = double.Parse(temp);
                                    // For example, min 0 and max 200 give a span of 200.
                                    chanbar.ScaleRange.Span = ma - mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The colours are the major tick colour, the gauge ForeColor,
                                    // the minor tick colour and the first pointer's colour.
                                    chanbar.ScaleDisplay.TickMajor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ForeColor = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ScaleDisplay.TickMinor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // Only the first pointer is coloured, so the gauge needs at
                                    // least one pointer.
                                    chanbar.Pointers[0].Color = clr;
                                    lfont = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    // The bar font size uses DefaultCulture.
                                    size = float.Parse(itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture); ;
                                    fontstyle = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    font_Style = FontStyle.Regular;
                                    if (fontstyle == "Bold")
                                        font_Style = FontStyle.Bold;
                                    else if (fontstyle == "Italic")
                                        font_Style = FontStyle.Italic;
                                    else if (fontstyle == "Regular")
                                        font_Style = FontStyle.Regular;
                                    // Unrecognised style text gives a regular font.
                                    chanbar.Font = new Font(lfont, size, font_Style);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The section colours are read in reverse: child 10 colours
                                    // section 2, child 11 section 1 and child 12 section 0. The
                                    // gauge needs at least three colour sections.
                                    chanbar.ColorSections[2].Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ColorSections[1].Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ColorSections[0].Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    // Child 13 supplies the boundary between sections 1 and 2.
                                    mi = double.Parse(temp);
                                    // Point mi is both the start of section 2 and the stop of
                                    // section 1. Point ma is both the stop of section 0 and the
                                    // start of section 1. For example, with mi 80 and ma 20,
                                    // section 0 stops at 20, section 1 covers 20 to 80 and section
                                    // 2 starts at 80.
                                    newbar.gaugeLinear.ColorSections[2].Start = mi;
                                    newbar.gaugeLinear.ColorSections[1].Stop = mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
                                    // Child 14 supplies the boundary between sections 0 and 1.
                                    ma = double.Parse(temp);
                                    newbar.gaugeLinear.ColorSections[0].Stop = ma;
                                    newbar.gaugeLinear.ColorSections[1].Start = ma;

                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
                                    // id, name and the min and max id and name pairs are children
                                    // 15 to 20.
                                    TheBarStruct.id = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
                                    TheBarStruct.name = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
                                    TheBarStruct.minId = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
                                    TheBarStruct.minName = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
                                    TheBarStruct.maxId = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
                                    TheBarStruct.maxName = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
                                    // IsActivated is child 21.
                                    newbar.IsActivated = bool.Parse(temp);

                                    // barpanel size taken from bar
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(22).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(23).InnerText;
                                    h = int.Parse(temp);
                                    // Children 22 and 23 size the gauge inside panelBar.
                                    chanbar.Size = new Size(w, h);

                                    // For bars, the internal alarm flag comes last in the property
                                    // list, after the gauge size. In the thermometer layout it
                                    // comes before the size.
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(24).InnerText;
                                    TheBarStruct.useInternalAlarm = bool.Parse(temp);

                                    // assign to struct
                                    newbar.Bar_S = TheBarStruct;

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        // The label index must fit the bar's Labels array.
                                        j = int.Parse(temp);
                                        newbar.Labels[j] = new labelControl();
                                        newbar.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        newbar.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to panelBar.
                                        newbar.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font comes from children 4 to 6.
                                        newbar.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        newbar.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        newbar.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        newbar.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        newbar.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        newbar.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        newbar.Labels[j].overangeMsg = temp;

                                        // insert label into Bar panel
                                        newbar.panelBar.Controls.Add(newbar.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    newbar.m_serverTV = serverTV;
                                    newbar.m_apppath = AppPath;
                                    newbar.m_clientused = m_ClientUsed;
                                    // The language is copied into the widget once.
                                    newbar.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    newbar.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(newbar);
                                    // insert widget into queue
                                    TheSmallBarViewWidgets.Add(newbar);
                                    // Ends the small bar case.
                                    break;
                                 ///////////////  Bar widget //////////////////
                                case (int)WidgetConfigDlg.Widget.LargeBar:
                                    // insert object
                                    LargeBarWiget bigbar = new LargeBarWiget();
                                    // The large bar reads the same 25 property children, in the
                                    // same order, as the small bar.
                                    LargeBarWiget.Bar_struct TheBigBarStruct;
                                    TheBigBarStruct = bigbar.Bar_S;
                                    // chanbar is pointed at the large widget's gauge.
                                    chanbar = bigbar.gaugeLinear;

                                    // read contents
                                    // barpanel size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    // Location uses children 1 and 2.
                                    bigbar.Location = new Point(i, r);
                                    // barpanel width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // barpanel height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    h = int.Parse(temp);
                                    // set gaugeLinear component size according to panel
                                    bigbar.panelBar.Width = w;
                                    // Children 3 and 4 size the large widget's panelBar.
                                    bigbar.panelBar.Height = h;

                                    // Bar properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    // The OPC flag is child 0.
                                    TheBigBarStruct.useOPCItem = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    mi = double.Parse(temp);
                                    chanbar.ScaleRange.Min = mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    ma = double.Parse(temp);
                                    // Span is computed from the two parsed limits, for example min
                                    // 10 and max 110 give 100.
                                    chanbar.ScaleRange.Span = ma - mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The four colours follow the same order as the small bar.
                                    chanbar.ScaleDisplay.TickMajor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ForeColor = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ScaleDisplay.TickMinor.Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // Only the first pointer is coloured.
                                    chanbar.Pointers[0].Color = clr;
                                    lfont = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    // The bar font size uses DefaultCulture.
                                    size = float.Parse(itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture); ;
                                    fontstyle = itm_xn.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
                                    font_Style = FontStyle.Regular;
                                    if (fontstyle == "Bold")
                                        font_Style = FontStyle.Bold;
                                    else if (fontstyle == "Italic")
                                        font_Style = FontStyle.Italic;
                                    else if (fontstyle == "Regular")
                                        font_Style = FontStyle.Regular;
                                    chanbar.Font = new Font(lfont, size, font_Style);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    // The section colours are read in reverse order, section 2
                                    // first.
                                    chanbar.ColorSections[2].Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ColorSections[1].Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
                                    clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                    chanbar.ColorSections[0].Color = clr;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
                                    mi = double.Parse(temp);
                                    // The same boundary mapping as the small bar applies: mi ends
                                    // section 1 and starts section 2, and ma ends section 0 and
                                    // starts section 1.
                                    bigbar.gaugeLinear.ColorSections[2].Start = mi;
                                    bigbar.gaugeLinear.ColorSections[1].Stop = mi;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
                                    ma = double.Parse(temp);
                                    bigbar.gaugeLinear.ColorSections[0].Stop = ma;
                                    bigbar.gaugeLinear.ColorSections[1].Start = ma;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
                                    // Text fields run from child 15 to child 20.
                                    TheBigBarStruct.id = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
                                    TheBigBarStruct.name = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
                                    TheBigBarStruct.minId = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
                                    TheBigBarStruct.minName = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
                                    TheBigBarStruct.maxId = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
                                    TheBigBarStruct.maxName = temp;
                                    temp =  itm_xn.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
                                    // IsActivated is child 21.
                                    bigbar.IsActivated = bool.Parse(temp);
                                    
                                    // barpanel size taken from Bar
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(22).InnerText;
                                    w = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(23).InnerText;
                                    h = int.Parse(temp);
                                    // The gauge size comes from children 22 and 23.
                                    chanbar.Size = new Size(w, h);
                                    
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(24).InnerText;
                                    // The alarm flag is the last property child, 24, as in the
                                    // small bar.
                                    TheBigBarStruct.useInternalAlarm = bool.Parse(temp);

                                    // The write-back stores all bar settings, including the
                                    // trailing alarm flag, in the widget.
                                    bigbar.Bar_S = TheBigBarStruct;

                                    // labels section of the file for this widget
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        // A label index outside the Labels array throws into the
                                        // catch.
                                        j = int.Parse(temp);
                                        bigbar.Labels[j] = new labelControl();
                                        bigbar.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        bigbar.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to panelBar.
                                        bigbar.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font comes from children 4 to 6.
                                        bigbar.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        bigbar.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        bigbar.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        bigbar.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        bigbar.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        bigbar.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        bigbar.Labels[j].overangeMsg = temp;

                                        // insert label into Bar panel
                                        bigbar.panelBar.Controls.Add(bigbar.Labels[j]);
                                    }

                                    // insert system variables into new widget
                                    bigbar.m_serverTV = serverTV;
                                    bigbar.m_apppath = AppPath;
                                    bigbar.m_clientused = m_ClientUsed;
                                    // The shared settings are copied into the large bar.
                                    bigbar.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    bigbar.Cursor = Cursors.Hand;
                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(bigbar);
                                    // insert widget into queue
                                    TheBarViewWidgets.Add(bigbar);
                                    // Ends the large bar case.
                                    break;
                                /////////////// trend widget //////////////////
                            case (int)WidgetConfigDlg.Widget.Trend:
                                    // insert object
                                    TrendWidget newtrend = new TrendWidget(AppPath, m_LanguageS.LanguageSelected);
                                    
                                    // Called right after construction, with the language already
                                    // passed in, before any saved settings are applied.
                                    newtrend.WidgetLanguageChange();
                                    TrendWidget.Trend_Struct TheTrendStruct;
                                    // Trend settings and channel entries are collected in this
                                    // local copy and stored back once all channels are read.
                                    TheTrendStruct = newtrend.Trend_S;
                                    Iocomp.Instrumentation.Plotting.Plot TheTrend;
                                    // TheTrend is the widget's plot. Channels and axes are set on
                                    // it directly.
                                    TheTrend = newtrend.trendplot;
                                    // The plot starts with no channels, so plot channel j lines up
                                    // with entry j of Channel_S as channels are added below.
                                    TheTrend.Channels.Clear();


                                    // read contents
                                    // widget size and location
                                    temp = itm_xn.ChildNodes.Item(1).InnerText;
                                    // Location uses children 1 and 2.
                                    i = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(2).InnerText;
                                    r = int.Parse(temp);
                                    newtrend.Location = new Point(i, r);
                                    // widget width
                                    temp = itm_xn.ChildNodes.Item(3).InnerText;
                                    w = int.Parse(temp);
                                    // widget height
                                    temp = itm_xn.ChildNodes.Item(4).InnerText;
                                    // For trends, children 3 and 4 size the widget itself, not an
                                    // inner panel.
                                    h = int.Parse(temp);
                                    // set trendplot component size according to panel

                                    
                                    newtrend.Width = w;
                                    // Setting Width and Height on the widget resizes the whole
                                    // trend control.
                                    newtrend.Height = h;


                                    // trendtemplate properties
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
                                    // Trend property lists start with IsActivated, unlike the
                                    // other widget types.
                                    newtrend.IsActivated = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
                                    // The display name is stored as text, and the display style as
                                    // an integer from child 2.
                                    TheTrendStruct.DisplayName = temp;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
                                    TheTrendStruct.DisplayStyle = int.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
                                    // The update rate interval is stored as a float and parsed
                                    // with DefaultCulture.
                                    float t1 = float.Parse(temp, DefaultCulture);
                                    // Intervals are parsed as floats and truncated to int. For
                                    // example, "1000.7" gives 1000 ms.
                                    TheTrendStruct.UpdateRate.Interval = (int)t1;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
                                    float t2 = float.Parse(temp, DefaultCulture);
                                    // The current timer interval is truncated in the same way,
                                    // from child 4.
                                    TheTrendStruct.CurrentTimer.Interval = (int)t2;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
                                    // RotateYAxes decides both whether the rotate timer runs and
                                    // whether the Y axis is fixed below.
                                    TheTrendStruct.RotateYAxes = bool.Parse(temp);
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
                                    float t3 = float.Parse(temp, DefaultCulture);
                                    // The rotate interval comes from child 6 and is truncated to
                                    // whole milliseconds.
                                    TheTrendStruct.RotateTimer.Interval = (int)t3;
                                    temp = itm_xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
                                    // YAxesChannel is a zero-based index into the channels read
                                    // below.
                                    TheTrendStruct.YAxesChannel = int.Parse(temp);

                                    // start rotation timer
                                    TheTrendStruct.RotateTimer.Enabled = TheTrendStruct.RotateYAxes;

                                    // read trends from file
                                    channel_xml = itm_xn.ChildNodes.Item(5).ChildNodes.Item(8).SelectNodes("Channel");
                                    // Channels are the ninth property child. j starts at 0 so that
                                    // the first Channel node fills plot channel 0.
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // A new trace channel is appended, and with the channels
                                        // cleared above it lands at index j.
                                        TheTrend.Channels.Add(new Iocomp.Classes.PlotChannelTrace());
                                        // set size of channel buffer (RingBufferCount) property (must be set before assigning Data)
                                        TheTrend.Channels[j].RingBufferCount = ChannelBufferSize;
                                        // Custom data point drawing is turned on for every loaded
                                        // trace.
                                        TheTrend.Channels.Trace[j].DrawCustomDataPointAttributes = true; 
                                        // get trend properties from trend section
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        // The channel name is child 0 of the Channel node.
                                        TheTrend.Channels[j].Name = temp;
                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        // Any marker text other than Circle, Square or Diamond
                                        // hides the markers.
                                        if (temp == "Circle")
                                        {
                                            TheTrend.Channels.Trace[j].Markers.Visible = true;
                                            TheTrend.Channels.Trace[j].Markers.Style = Iocomp.Types.PlotMarkerStyle.Circle;
                                        }
                                        else if (temp == "Square")
                                        {
                                            TheTrend.Channels.Trace[j].Markers.Visible = true;
                                            TheTrend.Channels.Trace[j].Markers.Style = Iocomp.Types.PlotMarkerStyle.Square;
                                        }
                                                
                                        else if (temp == "Diamond")
                                        {
                                            TheTrend.Channels.Trace[j].Markers.Visible = true;
                                            TheTrend.Channels.Trace[j].Markers.Style = Iocomp.Types.PlotMarkerStyle.Diamond;
                                        }
                                        else
                                            TheTrend.Channels.Trace[j].Markers.Visible = false;
                                       
                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        // The marker size is parsed even when markers are hidden,
                                        // so it must still be an integer.
                                        TheTrend.Channels.Trace[j].Markers.Size = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        // Any pen text other than Solid or Dot gives a dashed
                                        // line.
                                        if (temp == "Solid")
                                        {
                                            TheTrend.Channels.Trace[j].Trace.Style = Iocomp.Types.PlotPenStyle.Solid;
                                        }
                                        else if (temp == "Dot")
                                        {
                                            TheTrend.Channels.Trace[j].Trace.Style = Iocomp.Types.PlotPenStyle.Dot;
                                        }
                                        else
                                            TheTrend.Channels.Trace[j].Trace.Style = Iocomp.Types.PlotPenStyle.Dash;
                                        temp = m_xml.ChildNodes.Item(4).InnerText;
                                        // The line thickness is an integer from child 4.
                                        TheTrend.Channels.Trace[j].Trace.Thickness = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(5).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        // The trace colour uses the same hex ARGB form as all
                                        // other colours.
                                        TheTrend.Channels.Trace[j].Trace.Color = clr;

                                        TrendWidget.Channel_Struct Ycsstr;
                                        // A fresh Channel_Struct for each channel means no field
                                        // from the previous channel carries over.
                                        Ycsstr = new TrendWidget.Channel_Struct();
                                        temp = m_xml.ChildNodes.Item(6).InnerText;
                                        Ycsstr.id = temp;
                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        Ycsstr.name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        // Trend set points are floats parsed with DefaultCulture,
                                        // unlike the widget set points, which use double.Parse in
                                        // the current culture.
                                        Ycsstr.HAlarmSP = float.Parse(temp, DefaultCulture);
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        Ycsstr.LAlarmSP = float.Parse(temp, DefaultCulture);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        // The alarm colour is stored in the channel entry, not on
                                        // the trace.
                                        Ycsstr.AlarmColor = clr;
                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        // One stored flag sets both Enabled and Visible for the
                                        // trace.
                                        TheTrend.Channels.Trace[j].Enabled = bool.Parse(temp);
                                        TheTrend.Channels.Trace[j].Visible = bool.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        // Each trend channel has its own OPC flag, at child 12.
                                        Ycsstr.useOPCItem = bool.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        // YMin and YMax are floats in DefaultCulture. They are the
                                        // range used for the fixed Y axis below.
                                        Ycsstr.YMin = float.Parse(temp, DefaultCulture);
                                        temp = m_xml.ChildNodes.Item(14).InnerText;
                                        Ycsstr.YMax = float.Parse(temp, DefaultCulture);
                                        temp = m_xml.ChildNodes.Item(15).InnerText;
                                        // minId and minName come from children 15 and 16.
                                        Ycsstr.minId = temp;
                                        temp = m_xml.ChildNodes.Item(16).InnerText;
                                        Ycsstr.minName = temp;

                                        temp = m_xml.ChildNodes.Item(17).InnerText;
                                        // maxId and maxName come from children 17 and 18.
                                        Ycsstr.maxId = temp;
                                        temp = m_xml.ChildNodes.Item(18).InnerText;
                                        Ycsstr.maxName = temp;
                                        temp = m_xml.ChildNodes.Item(19).InnerText;
                                        // The channel alarm flag is the last field, child 19.
                                        Ycsstr.useInternalAlarm = bool.Parse(temp);

                                        // Each channel gets its own new alarm pen with default
                                        // settings.
                                        Ycsstr.PenAlarm = new Iocomp.Classes.PlotPen();


                                        // The entry is added after all its fields are set, at
                                        // position j, matching plot channel j.
                                        TheTrendStruct.Channel_S.Add(Ycsstr);
                                        // j counts the channels read, keeping the plot index and
                                        // the Channel_S index in step.
                                        j++;
                                    }


                                    // assign to struct
                                    newtrend.Trend_S = TheTrendStruct;
                                    // Without rotation, the Y axis is fixed to the range of the
                                    // saved channel YAxesChannel. For example, YMin 0 and YMax 50
                                    // give Min 0 and Span 50. The index must refer to a channel
                                    // read above.
                                    if (!TheTrendStruct.RotateYAxes)
                                    {
                                        // With, for example, three channels read, ch must be 0, 1
                                        // or 2. Any other value throws and ends the load in the
                                        // catch.
                                        int ch = TheTrendStruct.YAxesChannel;
                                        // The entry is cast back to Channel_Struct to read its
                                        // stored YMin.
                                        TheTrend.YAxes[0].Min = ((TrendWidget.Channel_Struct)TheTrendStruct.Channel_S[ch]).YMin;
                                        // Span is YMax minus YMin of the same channel.
                                        TheTrend.YAxes[0].Span = ((TrendWidget.Channel_Struct)TheTrendStruct.Channel_S[ch]).YMax - ((TrendWidget.Channel_Struct)TheTrendStruct.Channel_S[ch]).YMin ;
                                    }
                                    // widget label section
                                    channel_xml = itm_xn.ChildNodes.Item(6).SelectNodes("Label");
                                    // Trend labels follow the same 14-child layout as other
                                    // widgets.
                                    j = 0;
                                    foreach (XmlNode m_xml in channel_xml)
                                    {
                                        // create objet 
                                        temp = m_xml.ChildNodes.Item(0).InnerText;
                                        j = int.Parse(temp);
                                        // A label index outside the Labels array throws into the
                                        // catch.
                                        newtrend.Labels[j] = new labelControl();
                                        newtrend.Labels[j].m_Index = j;

                                        temp = m_xml.ChildNodes.Item(1).InnerText;
                                        clr = Color.FromArgb(Convert.ToInt32(temp, 16));
                                        newtrend.Labels[j].label.ForeColor = clr;

                                        temp = m_xml.ChildNodes.Item(2).InnerText;
                                        i = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(3).InnerText;
                                        r = int.Parse(temp);
                                        // The label position is relative to panelTrend.
                                        newtrend.Labels[j].Location = new Point(i, r);

                                        lfont = m_xml.ChildNodes.Item(4).InnerText;
                                        size = float.Parse(m_xml.ChildNodes.Item(5).InnerText, DefaultCulture);
                                        fontstyle = m_xml.ChildNodes.Item(6).InnerText;
                                        font_Style = FontStyle.Regular;
                                        if (fontstyle == "Bold")
                                            font_Style = FontStyle.Bold;
                                        else if (fontstyle == "Italic")
                                            font_Style = FontStyle.Italic;
                                        else if (fontstyle == "Regular")
                                            font_Style = FontStyle.Regular;
                                        // The label font comes from children 4 to 6.
                                        newtrend.Labels[j].label.Font = new Font(lfont, size, font_Style);

                                        temp = m_xml.ChildNodes.Item(7).InnerText;
                                        newtrend.Labels[j].m_Name = temp;
                                        temp = m_xml.ChildNodes.Item(8).InnerText;
                                        newtrend.Labels[j].m_Id = temp;
                                        temp = m_xml.ChildNodes.Item(9).InnerText;
                                        // The label precision is an integer.
                                        newtrend.Labels[j].m_Precision = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(10).InnerText;
                                        newtrend.Labels[j].label.Text = temp;

                                        temp = m_xml.ChildNodes.Item(11).InnerText;
                                        w = int.Parse(temp);
                                        temp = m_xml.ChildNodes.Item(12).InnerText;
                                        h = int.Parse(temp);
                                        // The label size comes from children 11 and 12.
                                        newtrend.Labels[j].Size = new Size(w, h);

                                        temp = m_xml.ChildNodes.Item(13).InnerText;
                                        newtrend.Labels[j].overangeMsg = temp;

                                        // insert label into trendtemplate panel
                                        newtrend.panelTrend.Controls.Add(newtrend.Labels[j]);
                                    }

                                    // chanalarmgraph display location 
                                    temp = itm_xn.ChildNodes.Item(7).ChildNodes.Item(0).InnerText;
                                    // The alarm text box position is read into w and h, which here
                                    // hold x and y.
                                    w = int.Parse(temp);
                                    // The y value comes from the second child of the eighth Widget
                                    // child, an element that only trends read.
                                    temp = itm_xn.ChildNodes.Item(7).ChildNodes.Item(1).InnerText;
                                    h = int.Parse(temp);
                                    // The position is relative to the text box's parent inside the
                                    // trend.
                                    newtrend.displaytextBox.Location = new Point(w, h);

                                    // insert system variables into new widget
                                    newtrend.m_serverTV = serverTV;
                                    // The trend was built with AppPath and the language, and they
                                    // are set again here on its fields.
                                    newtrend.m_apppath = AppPath;
                                    newtrend.m_clientused = m_ClientUsed;
                                    // The language field is set after construction, in addition to
                                    // the constructor argument.
                                    newtrend.m_LanguageSelected = m_LanguageS.LanguageSelected;
                                    // set mouse pointer
                                    newtrend.Cursor = Cursors.Hand;
                                    // Zoom and stretch are turned off for trends in the real-time
                                    // view.
                                    newtrend.stretchBtn.Enabled = false;
                                    // Disabling the buttons, not hiding them, keeps them visible
                                    // but unusable.
                                    newtrend.zoomInBtn.Enabled = false;
                                    newtrend.zoomOutBtn.Enabled = false;
                                    newtrend.zoomWindowBtn.Enabled = false;
                                    // The zoom-to-fit button is disabled along with the other zoom
                                    // buttons.
                                    newtrend.zoomFitBtn.Enabled = false;
                                    

                                    // insert widget into panel
                                    realtimeviewtoppanel.Controls.Add(newtrend);
                                    // insert widget into queue
                                    TheTrendViewWidgets.Add(newtrend);
                                    // Ends the trend case. The trend is now in the list that
                                    // decides whether the trend timer starts.
                                    break;
                        }
                        }

                        // start OPC collection
                        if (m_ClientUsed == "NORDY")
                        {
                            // Servers are started only after every widget exists, so the widgets
                            // are in place when data starts to flow.
                            for (j = 0; j < m_OpcRealTimeViewServers.Length; j++)
                            {
                                // Slots the loader filled carry the ServerID from the file, so
                                // this check starts exactly those.
                                if (m_OpcRealTimeViewServers[j].ServerID != 255)
                                {
                                    // Only servers that were filled from the file, with ServerID
                                    // not 255, are started.
                                    InitServer(m_OpcRealTimeViewServers, j, false, true);
                                }
                            }
                        }
                        else if (m_ClientUsed == "MODBUS")
                        {
                            // Every Modbus slot with an IP is checked. The table may hold devices
                            // that ReadModbusServerFromFile just wrote.
                            for (j = 0; j < 50; j++)
                            {
                                if (m_ModbusDeviceMgrServer[j].IP != "")
                                {
                                    // Manager-owned or recording devices were never stopped, so
                                    // they are not started again here.
                                    if (!m_ModbusDeviceMgrServer[j].IsDeviceManager && !m_ModbusDeviceMgrServer[j].IsRecording)
                                    {
                                        // Each device is started with its own slot entry, its
                                        // index and the real-time mode.
                                        m_ModbusDeviceMgrServer[j].myModbus.ModbusInit(m_ModbusDeviceMgrServer[j], j, ModbusForRealTimeView);
                                        // Marks the device as running for the real-time view.
                                        m_ModbusDeviceMgrServer[j].RunningType |= ModbusRunningRealTimeView;
                                    }
                                }
                            }
                        }
                        // The widget refresh timer is started only if it is off, so a running
                        // timer is not restarted.
                        if (viewWidgetUpdatetimer.Enabled == false)
                            viewWidgetUpdatetimer.Enabled = true;
                        // The trend timer starts only when at least one trend widget was loaded.
                        if (TheTrendViewWidgets.Count > 0)
                            if (viewTrendUpdatetimer.Enabled == false)
                                viewTrendUpdatetimer.Enabled = true;
                        // The supervision timer is switched on after a successful load if it was
                        // off.
                        if (supervisizetimer.Enabled == false)
                            supervisizetimer.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        // Load errors are not shown. Widgets built before the error stay on the
                        // panel, and sources stopped earlier stay stopped.
                        string mbg = ex.Message;
                    }
                }
                // Reached after a successful load and after a load error caught above. The early
                // returns set the cursor themselves.
                this.Cursor = Cursors.Default;
                // Focus goes back to the panel after a load attempt.
                realtimeviewtoppanel.Focus();
            }
            catch
            {
            }
        }

    }
}
