/*
 * Loads the device file picked in filesComboBox into the in-memory server tables and rebuilds the
 * serverTV tree from it. The selection handler builds the path under AppPath and parses the XML.
 * For blank.dev it only resets the tables; for any other file it first checks that the file's
 * Connection type matches m_ClientUsed. For NORDY it frees every OpcServers slot and refills slots
 * and items in file order. For MODBUS it passes the document to ReadModbusServerFromFile, which
 * frees or releases the requesting consumer's slots and then merges each S_erver entry by IP.
 * Fields are read by child position, so XML element order is part of the file format.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index 0 counts as no file: nothing is loaded and only focus returns to serverTV. Any
        /// other index shows the item controls, hides the table panels and reloads. Parse and
        /// conversion exceptions are caught below and shown in a message box. Tables already reset
        /// before the failure stay reset, and slots filled before it stay filled.
        /// </summary>
        private void filesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // x and y are shared by all loops. After the item search breaks, y still holds the
            // item slot just filled, and later lines use it to index both OpcItem and the tree.
            int x, y;
            int ind = filesComboBox.SelectedIndex;
            if (ind != 0)
            {
                addItemBtn.Visible = true;
                itemListLabel.Visible = true;
                itemTV.Visible = true;
                tablebottomPanel.Visible = false;
                tableTopPanel.Visible = false;
                tableVScrollBar.Visible = false;

                // The combo entry is a bare file name joined to AppPath with a backslash, so
                // "site.dev" becomes AppPath + "\site.dev".
                string file = filesComboBox.Items[ind].ToString();
                file = AppPath + "\\" + file;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    doc.XmlResolver = null;
                    doc.Load(file);
                    // Both trees are cleared before the file type is checked, so a rejected file
                    // or blank.dev still leaves them empty.
                    serverTV.Nodes.Clear();
                    itemTV.Nodes.Clear();

                    // blank.dev only clears the current state; none of its content is read.
                    if (filesComboBox.SelectedItem.ToString() == "blank.dev")
                    {
                        if (m_ClientUsed == "NORDY")
                        {
                            // A ServerID of 0xff marks a free slot. Only occupied slots are reset,
                            // and within them only items with a non-empty TagName, which marks a
                            // used item.
                            for (x = 0; x < OpcServers.Length; x++)
                            {
                                if (OpcServers[x].ServerID != 0xff)
                                {
                                    OpcServers[x].ServerID = 0xff;
                                    OpcServers[x].ItemsHT.Clear();
                                    for (y = 0; y < OpcServers[x].OpcItem.Length; y++)
                                    {
                                        if (OpcServers[x].OpcItem[y].TagName != "")
                                        {
                                            OpcServers[x].OpcItem[y].TagName = "";
                                            OpcServers[x].OpcItem[y].Alliance = "";
                                            OpcServers[x].OpcItem[y].ChildrenItems.Clear(); //clear OpcItem to blank structure       
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_ClientUsed == "MODBUS")
                        {
                            // Only slots with a non-empty IP are touched; an empty IP marks a free
                            // Modbus slot.
                            for (x = 0; x < m_ModbusDeviceMgrServer.Length; x++)
                            {
                                if (m_ModbusDeviceMgrServer[x].IP != "")
                                {
                                    // A slot that neither the real-time view nor recording uses is
                                    // reinitialized, and the two flags passed are then both false.
                                    // A shared slot keeps its data and only loses its
                                    // device-manager flag.
                                    if (!m_ModbusDeviceMgrServer[x].IsRealTimeView && !m_ModbusDeviceMgrServer[x].IsRecording)
                                    {
                                        ReinitializeModbusServer(m_ModbusDeviceMgrServer, x, false, m_ModbusDeviceMgrServer[x].IsRealTimeView, m_ModbusDeviceMgrServer[x].IsRecording);
                                    }
                                    else
                                    {
                                        m_ModbusDeviceMgrServer[x].IsDeviceManager = false;
                                    }
                                }
                            }
                        }
                        serverTV.Focus();
                        return;
                    }
                    // A file without a Connection node counts as NORDY.
                    string clientType = "NORDY";
                    XmlNode nodeTemp = doc.SelectSingleNode("/HeadTag/Connection");
                    if (nodeTemp != null)
                    {
                        clientType = nodeTemp.InnerText;
                        clientType = clientType.ToUpper(); //change NordyReal to NORDYREAL
                    }
                    // Contains rather than equality lets NORDYREAL pass when m_ClientUsed is
                    // NORDY. A MODBUS application rejects any file that lacks the Connection node,
                    // because the default is NORDY.
                    if (!clientType.Contains(m_ClientUsed))
                    {
                        MessageBox.Show("The connection type in the file does not match the one that is used in the application. File not loaded.");
                        serverTV.Focus();
                        return;
                    }

                    // Same reset as for blank.dev, so the file replaces the loaded OPC servers
                    // instead of adding to them.
                    if (m_ClientUsed == "NORDY")
                    {
                        for (x = 0; x < OpcServers.Length; x++)
                        {
                            if (OpcServers[x].ServerID != 0xff)
                            {
                                OpcServers[x].ServerID = 0xff;
                                OpcServers[x].ItemsHT.Clear();
                                for (y = 0; y < OpcServers[x].OpcItem.Length; y++)
                                {
                                    if (OpcServers[x].OpcItem[y].TagName != "")
                                    {
                                        OpcServers[x].OpcItem[y].TagName = "";
                                        OpcServers[x].OpcItem[y].Alliance = "";
                                        OpcServers[x].OpcItem[y].ChildrenItems.Clear(); //clear OpcItem to blank structure       
                                    }
                                }
                            }
                        }
                        // Each S_erver goes into the first free slot. Because the reset freed
                        // every slot, servers fill slots 0, 1, 2 in file order, as long as no
                        // ServerID read from the file is 255. That order is what lets
                        // serverTV.Nodes[x] below match the tree node added for the same server.
                        XmlNodeList Ser = doc.SelectNodes("/HeadTag/Servers/S_erver");
                        foreach (XmlNode node in Ser)
                        {
                            for (x = 0; x < OpcServers.Length; x++)
                            {
                                if (OpcServers[x].ServerID == 0xff) //read xml file to blank OpcServers[x]
                                {
                                    // Children 0 to 4 of S_erver are read by position: Path,
                                    // appID, Description, ServerID as a byte and UpdateRate as an
                                    // int. A ServerID outside 0 to 255 makes Convert.ToByte throw,
                                    // which ends the load in the catch below.
                                    OpcServers[x].Path = node.ChildNodes.Item(0).InnerText;
                                    OpcServers[x].appID = node.ChildNodes.Item(1).InnerText;
                                    OpcServers[x].Description = node.ChildNodes.Item(2).InnerText;
                                    OpcServers[x].ServerID = Convert.ToByte(node.ChildNodes.Item(3).InnerText);
                                    OpcServers[x].UpdateRate = Convert.ToInt32(node.ChildNodes.Item(4).InnerText);
                                    serverTV.Nodes.Add(OpcServers[x].appID + " [" + OpcServers[x].Description + "]");

                                    // Child 5 holds the Itm list, and each Itm takes the first
                                    // item slot whose TagName is empty.
                                    XmlNodeList Itm = node.ChildNodes.Item(5).SelectNodes("Itm");
                                    foreach (XmlNode node1 in Itm)
                                    {
                                        for (y = 0; y < OpcServers[x].OpcItem.Length; y++)
                                        {
                                            if (OpcServers[x].OpcItem[y].TagName == "")
                                            {
                                                OpcServers[x].OpcItem[y].TagName = node1.ChildNodes.Item(0).InnerText;
                                                OpcServers[x].OpcItem[y].Alliance = node1.ChildNodes.Item(1).InnerText;

                                                // A flag is true only for the exact text "True"; any
                                                // other text, including "true", gives false.
                                                if (node1.ChildNodes.Item(2).InnerText == "True") OpcServers[x].OpcItem[y].Enabled = true;
                                                else OpcServers[x].OpcItem[y].Enabled = false;

                                                // The literal text "null" stores a null Value; any
                                                // other text is kept as a string.
                                                if (node1.ChildNodes.Item(3).InnerText == "null") OpcServers[x].OpcItem[y].Value = null;
                                                else OpcServers[x].OpcItem[y].Value = node1.ChildNodes.Item(3).InnerText;

                                                // Children 4 to 6 are parsed as ints and child 7 by
                                                // Convert.ToDateTime, which uses the current
                                                // culture; text that does not parse throws into the
                                                // catch below.
                                                OpcServers[x].OpcItem[y].vt = Convert.ToInt32(node1.ChildNodes.Item(4).InnerText);
                                                OpcServers[x].OpcItem[y].ServerHandle = Convert.ToInt32(node1.ChildNodes.Item(5).InnerText);
                                                OpcServers[x].OpcItem[y].ClientHandle = Convert.ToInt32(node1.ChildNodes.Item(6).InnerText);
                                                OpcServers[x].OpcItem[y].TimeStamp = Convert.ToDateTime(node1.ChildNodes.Item(7).InnerText);
                                                if (node1.ChildNodes.Item(8).InnerText == "True") OpcServers[x].OpcItem[y].IsActive = true;
                                                else OpcServers[x].OpcItem[y].IsActive = false;
                                                break;
                                            }
                                        }
                                        // If every item slot was full, the loop ends with y equal
                                        // to OpcItem.Length and this indexing throws; otherwise y
                                        // is the slot filled above.
                                        serverTV.Nodes[x].Nodes.Add(OpcServers[x].OpcItem[y].Alliance);

                                        // Child 9 of an Itm holds its ChildItm entries. Each one
                                        // becomes a new object appended to the item and a
                                        // third-level node under serverTV.Nodes[x].Nodes[y], which
                                        // again relies on item slots filling from 0 in file order.
                                        XmlNodeList ChildItm = node1.ChildNodes.Item(9).SelectNodes("ChildItm");
                                        foreach (XmlNode node2 in ChildItm)
                                        {
                                            OPC_ChildItem.ChildItm m_ChildItm = new Navigator6000.OPC_ChildItem.ChildItm();
                                            m_ChildItm.TagName = node2.ChildNodes.Item(0).InnerText;
                                            m_ChildItm.Alliance = node2.ChildNodes.Item(1).InnerText;
                                            if (node2.ChildNodes.Item(2).InnerText == "null") m_ChildItm.Value = null;
                                            else m_ChildItm.Value = node2.ChildNodes.Item(2).InnerText;
                                            // Type.GetType returns null for a type name it cannot
                                            // resolve, so vvt can end up null without any error.
                                            m_ChildItm.vvt = Type.GetType(node2.ChildNodes.Item(3).InnerText);
                                            OpcServers[x].OpcItem[y].ChildrenItems.Add(m_ChildItm);
                                            serverTV.Nodes[x].Nodes[y].Nodes.Add(m_ChildItm.Alliance);
                                        }
                                    }
                                    // Stop after one slot so each S_erver fills exactly one server
                                    // slot.
                                    break;
                                }
                            }
                        }
                    }
                    else if (m_ClientUsed == "MODBUS")
                    {
                        // The return value is ignored. When a device is recording,
                        // ReadModbusServerFromFile has already shown its own message and loaded
                        // nothing.
                        ReadModbusServerFromFile(m_ModbusDeviceMgrServer, doc, ModbusForDeviceManager, true);
                    }
                }
                catch (Exception ex)
                {
                    // Covers parse errors, bad numeric or date text, missing child positions and
                    // slot overflows from either client type.
                    MessageBox.Show("select xml file." + "   " + ex.Message);
                }
            }
            // Reached for index 0, after a finished NORDY or MODBUS load and after a caught
            // exception; the early returns above set focus themselves.
            serverTV.Focus();
        }

        /// <summary>
        /// Merges the S_erver entries of xmlDoc into modbusServer for one consumer, chosen by
        /// serverType (ModbusForDeviceManager or ModbusForRealTimeView). It returns false, before
        /// changing anything, if any initialized slot is recording. Otherwise it frees or releases
        /// that consumer's slots, adds or joins servers by IP and returns true. With addToTV it
        /// also adds server and channel nodes to serverTV. Conversion and indexing errors from the
        /// file are not caught here and reach the caller.
        /// </summary>
        private bool ReadModbusServerFromFile(NavigatorStructClass.S_ModbusServre[] modbusServer, XmlDocument xmlDoc, string serverType, bool addToTV)
        {
            int x, y;
            for (x = 0; x < modbusServer.Length; x++)
            {
                // Any recording device blocks the whole load, even one that the file does not
                // list.
                if (modbusServer[x].IP != "" && modbusServer[x].IsRecording)
                {
                    MessageBox.Show("Device " + modbusServer[x].IP.ToString() + " is used for recording. Please delete it from record widget first.");
                    return false;
                }
            }
            // First pass: a slot used only by the requesting consumer is reinitialized with every
            // flag false. A slot shared with the other consumer or with recording keeps its data
            // and only drops this consumer's flag. For example, for the device manager a slot with
            // IsRealTimeView true just gets IsDeviceManager = false.
            for (x = 0; x < modbusServer.Length; x++)
            {
                if (modbusServer[x].IP != "") //represent the modbusServer has been initialized already
                {
                    if (serverType == ModbusForDeviceManager)
                    {
                        if (!modbusServer[x].IsRealTimeView && !modbusServer[x].IsRecording)
                        {
                            ReinitializeModbusServer(modbusServer, x, false, false, false);
                        }
                        else
                        {
                            modbusServer[x].IsDeviceManager = false;
                        }
                    }
                    else if (serverType == ModbusForRealTimeView)
                    {
                        if (!modbusServer[x].IsDeviceManager && !modbusServer[x].IsRecording)
                        {
                            ReinitializeModbusServer(modbusServer, x, false, false, false);
                        }
                        else
                        {
                            modbusServer[x].IsRealTimeView = false;
                        }
                    }
                }
            }
            // Second pass: each server in the file either takes the first free slot or joins a
            // slot whose IP matches. A free slot is taken only when no slot already holds the
            // same IP.
            XmlNodeList Ser = xmlDoc.SelectNodes("/HeadTag/Servers/S_erver");
            foreach (XmlNode node in Ser)
            {
                // known is worked out over every slot once per file entry, before any slot is
                // filled for that entry.
                bool known = false;
                for (x = 0; x < modbusServer.Length; x++)
                {
                    // Matching uses exact string equality, so the same address written with extra
                    // spaces counts as a different server.
                    if (modbusServer[x].IP != "" && modbusServer[x].IP == node.ChildNodes.Item(0).InnerText)
                        known = true;
                }
                for (x = 0; x < modbusServer.Length; x++)
                {
                    // An empty IP marks a free slot; a free slot is used only for an IP that no
                    // slot holds yet.
                    if (modbusServer[x].IP == "" && !known)
                    {
                        //read xml file to modbusServer[x]
                        modbusServer[x].IP = node.ChildNodes.Item(0).InnerText;
                        modbusServer[x].Description = node.ChildNodes.Item(1).InnerText;

                        // UpdateRate is parsed as a 16-bit integer, so text above 32767 throws.
                        modbusServer[x].UpdateRate = Convert.ToInt16(node.ChildNodes.Item(2).InnerText);
                        // The new slot belongs to the requesting consumer only; any other
                        // serverType value sets no ownership flag.
                        if (serverType == ModbusForDeviceManager)
                        {
                            modbusServer[x].IsDeviceManager = true;
                        }
                        else if (serverType == ModbusForRealTimeView)
                            modbusServer[x].IsRealTimeView = true;
                        // The server node is appended last, so serverTV.Nodes.Count - 1 below
                        // refers to it while its channels are read.
                        if (addToTV)
                            serverTV.Nodes.Add(modbusServer[x].IP + " [" + modbusServer[x].Description + "]");

                        // Child 3 holds the Channel list. y counts from 0, so the third Channel
                        // fills channels[2]. More Channel elements than channels entries throws
                        // IndexOutOfRangeException.
                        XmlNodeList Channel = node.ChildNodes.Item(3).SelectNodes("Channel");
                        y = 0;
                        foreach (XmlNode node1 in Channel)
                        {
                            // Each Channel has 68 children in 17 groups of four: value, status,
                            // low, mid, high, alarm1SP to alarm5SP, alarm1Type to alarm5Type,
                            // engUnit and pointTag. Within a group come the field, its _needed
                            // flag, its _tagName and its _alliance, so low uses children 8 to 11
                            // and pointTag uses 64 to 67.
                            modbusServer[x].channels[y].value = Convert.ToSingle(node1.ChildNodes.Item(0).InnerText);
                            // _needed is true only for the exact text "True", and it also decides
                            // whether the field's alliance becomes a tree node.
                            if (node1.ChildNodes.Item(1).InnerText == "True")
                                modbusServer[x].channels[y].value_needed = true;
                            else modbusServer[x].channels[y].value_needed = false;
                            modbusServer[x].channels[y].value_tagName = node1.ChildNodes.Item(2).InnerText;
                            modbusServer[x].channels[y].value_alliance = node1.ChildNodes.Item(3).InnerText;
                            if (addToTV && modbusServer[x].channels[y].value_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].value_alliance);

                            // status and the five alarm Type fields are parsed as UInt16, so
                            // negative text throws; value, low, mid, high and the set points are
                            // parsed as float.
                            modbusServer[x].channels[y].status = Convert.ToUInt16(node1.ChildNodes.Item(4).InnerText);
                            if (node1.ChildNodes.Item(5).InnerText == "True")
                                modbusServer[x].channels[y].status_needed = true;
                            else modbusServer[x].channels[y].status_needed = false;
                            modbusServer[x].channels[y].status_tagName = node1.ChildNodes.Item(6).InnerText;
                            modbusServer[x].channels[y].status_alliance = node1.ChildNodes.Item(7).InnerText;
                            if (addToTV && modbusServer[x].channels[y].status_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].status_alliance);

                            modbusServer[x].channels[y].low = Convert.ToSingle(node1.ChildNodes.Item(8).InnerText);
                            if (node1.ChildNodes.Item(9).InnerText == "True")
                                modbusServer[x].channels[y].low_needed = true;
                            else modbusServer[x].channels[y].low_needed = false;
                            modbusServer[x].channels[y].low_tagName = node1.ChildNodes.Item(10).InnerText;
                            modbusServer[x].channels[y].low_alliance = node1.ChildNodes.Item(11).InnerText;
                            if (addToTV && modbusServer[x].channels[y].low_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].low_alliance);

                            modbusServer[x].channels[y].mid = Convert.ToSingle(node1.ChildNodes.Item(12).InnerText);
                            if (node1.ChildNodes.Item(13).InnerText == "True")
                                modbusServer[x].channels[y].mid_needed = true;
                            else modbusServer[x].channels[y].mid_needed = false;
                            modbusServer[x].channels[y].mid_tagName = node1.ChildNodes.Item(14).InnerText;
                            modbusServer[x].channels[y].mid_alliance = node1.ChildNodes.Item(15).InnerText;
                            if (addToTV && modbusServer[x].channels[y].mid_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].mid_alliance);

                            modbusServer[x].channels[y].high = Convert.ToSingle(node1.ChildNodes.Item(16).InnerText);
                            if (node1.ChildNodes.Item(17).InnerText == "True")
                                modbusServer[x].channels[y].high_needed = true;
                            else modbusServer[x].channels[y].high_needed = false;
                            modbusServer[x].channels[y].high_tagName = node1.ChildNodes.Item(18).InnerText;
                            modbusServer[x].channels[y].high_alliance = node1.ChildNodes.Item(19).InnerText;
                            if (addToTV && modbusServer[x].channels[y].high_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].high_alliance);

                            modbusServer[x].channels[y].alarm1SP = Convert.ToSingle(node1.ChildNodes.Item(20).InnerText);
                            if (node1.ChildNodes.Item(21).InnerText == "True")
                                modbusServer[x].channels[y].alarm1SP_needed = true;
                            else modbusServer[x].channels[y].alarm1SP_needed = false;
                            modbusServer[x].channels[y].alarm1SP_tagName = node1.ChildNodes.Item(22).InnerText;
                            modbusServer[x].channels[y].alarm1SP_alliance = node1.ChildNodes.Item(23).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm1SP_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm1SP_alliance);

                            modbusServer[x].channels[y].alarm2SP = Convert.ToSingle(node1.ChildNodes.Item(24).InnerText);
                            if (node1.ChildNodes.Item(25).InnerText == "True")
                                modbusServer[x].channels[y].alarm2SP_needed = true;
                            else modbusServer[x].channels[y].alarm2SP_needed = false;
                            modbusServer[x].channels[y].alarm2SP_tagName = node1.ChildNodes.Item(26).InnerText;
                            modbusServer[x].channels[y].alarm2SP_alliance = node1.ChildNodes.Item(27).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm2SP_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm2SP_alliance);

                            modbusServer[x].channels[y].alarm3SP = Convert.ToSingle(node1.ChildNodes.Item(28).InnerText);
                            if (node1.ChildNodes.Item(29).InnerText == "True")
                                modbusServer[x].channels[y].alarm3SP_needed = true;
                            else modbusServer[x].channels[y].alarm3SP_needed = false;
                            modbusServer[x].channels[y].alarm3SP_tagName = node1.ChildNodes.Item(30).InnerText;
                            modbusServer[x].channels[y].alarm3SP_alliance = node1.ChildNodes.Item(31).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm3SP_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm3SP_alliance);

                            modbusServer[x].channels[y].alarm4SP = Convert.ToSingle(node1.ChildNodes.Item(32).InnerText);
                            if (node1.ChildNodes.Item(33).InnerText == "True")
                                modbusServer[x].channels[y].alarm4SP_needed = true;
                            else modbusServer[x].channels[y].alarm4SP_needed = false;
                            modbusServer[x].channels[y].alarm4SP_tagName = node1.ChildNodes.Item(34).InnerText;
                            modbusServer[x].channels[y].alarm4SP_alliance = node1.ChildNodes.Item(35).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm4SP_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm4SP_alliance);

                            modbusServer[x].channels[y].alarm5SP = Convert.ToSingle(node1.ChildNodes.Item(36).InnerText);
                            if (node1.ChildNodes.Item(37).InnerText == "True")
                                modbusServer[x].channels[y].alarm5SP_needed = true;
                            else modbusServer[x].channels[y].alarm5SP_needed = false;
                            modbusServer[x].channels[y].alarm5SP_tagName = node1.ChildNodes.Item(38).InnerText;
                            modbusServer[x].channels[y].alarm5SP_alliance = node1.ChildNodes.Item(39).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm5SP_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm5SP_alliance);

                            modbusServer[x].channels[y].alarm1Type = Convert.ToUInt16(node1.ChildNodes.Item(40).InnerText);
                            if (node1.ChildNodes.Item(41).InnerText == "True")
                                modbusServer[x].channels[y].alarm1Type_needed = true;
                            else modbusServer[x].channels[y].alarm1Type_needed = false;
                            modbusServer[x].channels[y].alarm1Type_tagName = node1.ChildNodes.Item(42).InnerText;
                            modbusServer[x].channels[y].alarm1Type_alliance = node1.ChildNodes.Item(43).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm1Type_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm1Type_alliance);

                            modbusServer[x].channels[y].alarm2Type = Convert.ToUInt16(node1.ChildNodes.Item(44).InnerText);
                            if (node1.ChildNodes.Item(45).InnerText == "True")
                                modbusServer[x].channels[y].alarm2Type_needed = true;
                            else modbusServer[x].channels[y].alarm2Type_needed = false;
                            modbusServer[x].channels[y].alarm2Type_tagName = node1.ChildNodes.Item(46).InnerText;
                            modbusServer[x].channels[y].alarm2Type_alliance = node1.ChildNodes.Item(47).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm2Type_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm2Type_alliance);

                            modbusServer[x].channels[y].alarm3Type = Convert.ToUInt16(node1.ChildNodes.Item(48).InnerText);
                            if (node1.ChildNodes.Item(49).InnerText == "True")
                                modbusServer[x].channels[y].alarm3Type_needed = true;
                            else modbusServer[x].channels[y].alarm3Type_needed = false;
                            modbusServer[x].channels[y].alarm3Type_tagName = node1.ChildNodes.Item(50).InnerText;
                            modbusServer[x].channels[y].alarm3Type_alliance = node1.ChildNodes.Item(51).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm3Type_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm3Type_alliance);

                            modbusServer[x].channels[y].alarm4Type = Convert.ToUInt16(node1.ChildNodes.Item(52).InnerText);
                            if (node1.ChildNodes.Item(53).InnerText == "True")
                                modbusServer[x].channels[y].alarm4Type_needed = true;
                            else modbusServer[x].channels[y].alarm4Type_needed = false;
                            modbusServer[x].channels[y].alarm4Type_tagName = node1.ChildNodes.Item(54).InnerText;
                            modbusServer[x].channels[y].alarm4Type_alliance = node1.ChildNodes.Item(55).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm4Type_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm4Type_alliance);

                            modbusServer[x].channels[y].alarm5Type = Convert.ToUInt16(node1.ChildNodes.Item(56).InnerText);
                            if (node1.ChildNodes.Item(57).InnerText == "True")
                                modbusServer[x].channels[y].alarm5Type_needed = true;
                            else modbusServer[x].channels[y].alarm5Type_needed = false;
                            modbusServer[x].channels[y].alarm5Type_tagName = node1.ChildNodes.Item(58).InnerText;
                            modbusServer[x].channels[y].alarm5Type_alliance = node1.ChildNodes.Item(59).InnerText;
                            if (addToTV && modbusServer[x].channels[y].alarm5Type_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].alarm5Type_alliance);

                            // engUnit and pointTag are stored as raw text with no conversion.
                            modbusServer[x].channels[y].engUnit = node1.ChildNodes.Item(60).InnerText;
                            if (node1.ChildNodes.Item(61).InnerText == "True")
                                modbusServer[x].channels[y].engUnit_needed = true;
                            else modbusServer[x].channels[y].engUnit_needed = false;
                            modbusServer[x].channels[y].engUnit_tagName = node1.ChildNodes.Item(62).InnerText;
                            modbusServer[x].channels[y].engUnit_alliance = node1.ChildNodes.Item(63).InnerText;
                            if (addToTV && modbusServer[x].channels[y].engUnit_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].engUnit_alliance);

                            modbusServer[x].channels[y].pointTag = node1.ChildNodes.Item(64).InnerText;
                            if (node1.ChildNodes.Item(65).InnerText == "True")
                                modbusServer[x].channels[y].pointTag_needed = true;
                            else modbusServer[x].channels[y].pointTag_needed = false;
                            modbusServer[x].channels[y].pointTag_tagName = node1.ChildNodes.Item(66).InnerText;
                            modbusServer[x].channels[y].pointTag_alliance = node1.ChildNodes.Item(67).InnerText;
                            if (addToTV && modbusServer[x].channels[y].pointTag_needed)
                                serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[x].channels[y].pointTag_alliance);

                            y = y + 1; //start next channel
                        }
                        // After one free slot is filled, stop so the entry is not copied into
                        // later free slots as well.
                        break;
                    }
                    else if (modbusServer[x].IP == node.ChildNodes.Item(0).InnerText)
                    {
                        // A matching slot used by recording gets the device-manager flag and its
                        // channels merged, whatever serverType is.
                        if (modbusServer[x].IsRecording)
                        {
                            modbusServer[x].IsDeviceManager = true;
                            if (addToTV)
                                serverTV.Nodes.Add(modbusServer[x].IP + " [" + modbusServer[x].Description + "]");
                            XmlNodeList Channel = node.ChildNodes.Item(3).SelectNodes("Channel");
                            // Channels are merged through ReadModbusItemFromFile with
                            // m_ModbusDeviceMgrServer as the target table and x as the slot.
                            ReadModbusItemFromFile(m_ModbusDeviceMgrServer, Channel, x, addToTV);
                            break;
                        }
                        else
                        {
                            if (serverType == ModbusForDeviceManager)
                            {
                                // The device manager joins a slot only when the real-time view
                                // holds it; otherwise the entry is skipped.
                                if (modbusServer[x].IsRealTimeView)
                                {
                                    modbusServer[x].Description = node.ChildNodes.Item(1).InnerText;
                                    modbusServer[x].IsDeviceManager = true;
                                    if (addToTV)
                                        serverTV.Nodes.Add(modbusServer[x].IP + " [" + modbusServer[x].Description + "]");
                                    // The slot keeps the smaller of its current and the file's
                                    // update rate. With 1000 held and 500 in the file it becomes
                                    // 500; with 2000 in the file it stays 1000.
                                    int temp = Convert.ToInt16(node.ChildNodes.Item(2).InnerText);
                                    if (temp < modbusServer[x].UpdateRate)
                                    {
                                        modbusServer[x].UpdateRate = temp;
                                    }
                                    XmlNodeList Channel = node.ChildNodes.Item(3).SelectNodes("Channel");
                                    ReadModbusItemFromFile(m_ModbusDeviceMgrServer, Channel, x, addToTV);
                                }
                            }
                            else if (serverType == ModbusForRealTimeView)
                            {
                                // The real-time view joins only a slot already held by the device
                                // manager. No server node is added here, and Description keeps its
                                // current value.
                                if (modbusServer[x].IsDeviceManager)
                                {
                                    modbusServer[x].IsRealTimeView = true;
                                    int temp = Convert.ToInt16(node.ChildNodes.Item(2).InnerText);
                                    if (temp < modbusServer[x].UpdateRate)
                                    {
                                        modbusServer[x].UpdateRate = temp;
                                    }
                                    XmlNodeList Channel = node.ChildNodes.Item(3).SelectNodes("Channel");
                                    ReadModbusItemFromFile(m_ModbusDeviceMgrServer, Channel, x, addToTV);
                                }
                            }
                            // Whether or not the entry was merged, the search for this IP stops
                            // here.
                            break;
                        }
                    }
                }
            }
            // true is returned even when entries were skipped, either because no free slot was
            // left or because the matching slot was not held by the other consumer.
            return true;
        }
    }
}
