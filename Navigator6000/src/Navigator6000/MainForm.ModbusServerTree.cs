/*
 * Shows the configured OPC servers (when m_ClientUsed is "NORDY") or Modbus devices (when it is
 * "MODBUS") in serverTV, together with their items. A right-click menu offers choices that depend
 * on the clicked node's depth, and the chosen add, update-rate, delete or rename action is then
 * carried out. Servers and items live in fixed-size arrays, where a free slot is marked by
 * ServerID 255, an empty TagName or an empty IP. Each delete clears a slot and then packs the
 * occupied slots toward the front, in order. Tree nodes are tied back to array slots only by their
 * text: a server node reads "appID [Description]" or "IP [Description]", and an item node shows
 * its alliance string. Most handlers run inside a try with an empty catch, so a failed lookup or
 * parse ends the action quietly and leaves the tree and arrays as far as they got.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Timers;
using System.IO.Ports;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs on every mouse release over the server tree. It selects the node under the pointer,
        /// sets deleteItemBtn by that node's depth, and for a right click refills serverContextMenu
        /// with the choices for that depth.
        /// </summary>
        private void serverTV_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While runBtn reads "Stop" the tree is locked: the delete button stays disabled and
            // no menu is built or shown.
            if (this.runBtn.Text == "Stop")
            {
                deleteItemBtn.Enabled = false;
                return;
            }
             try
             {
                // Menu items are rebuilt on each release. Because the old items are dropped here,
                // each new item gets exactly one Click handler in the loop below.
                serverContextMenu.MenuItems.Clear();
                // The node under the pointer becomes the selection, so the menu handlers act on
                // the node that was clicked rather than on an earlier selection.
                serverTV.SelectedNode = serverTV.GetNodeAt(e.X, e.Y);
                if (serverTV.SelectedNode == null)
                {
                    deleteItemBtn.Enabled = false;
                    return;
                }
                string strFullPath = serverTV.SelectedNode.FullPath;
                // FullPath is split on backslash to get the depth: a server gives one part, an
                // item two and a child item three. For example "Dev [Pump]\Flow_1" gives two
                // parts. A backslash inside a node's own text would add a part.
                string[] names = strFullPath.Split('\\');
                // Third-level child items cannot be deleted with the button; server and item nodes
                // can.
                if (names.Length == 3)
                {
                    deleteItemBtn.Enabled = false;
                }
                else
                {
                    deleteItemBtn.Enabled = true;
                }

                // bring up the right-click context menu
                if (e.Button == MouseButtons.Right)
                {
                    // serverContextMenuItem_Click dispatches on these exact texts, so a label
                    // changed here needs the same change there.
                    if (names.Length == 1)
                    {
                        serverContextMenu.MenuItems.Add("Add Item");
                        serverContextMenu.MenuItems.Add("Update Rate");
                        serverContextMenu.MenuItems.Add("Delete Server");
                    }
                    else if (names.Length == 2)
                    {
                        // Item nodes can be deleted or renamed; "Delete Item" leads to
                        // DeleteSelectedItem, which expects the selected node to have a server
                        // node as its parent.
                        serverContextMenu.MenuItems.Add("Delete Item");
                        serverContextMenu.MenuItems.Add("Rename");
                    }
                    else
                    {
                        // Deeper nodes, the OPC child items, can only be renamed. "Rename" has no
                        // branch of its own in the dispatcher and falls to its final else.
                        serverContextMenu.MenuItems.Add("Rename");
                    }

                    
                    // Wiring every item to the one handler is what lets that handler tell the
                    // choices apart by the item's Text.
                    for (int i = 0; i < serverContextMenu.MenuItems.Count; i++)
                    {
                        serverContextMenu.MenuItems[i].Click += new EventHandler(serverContextMenuItem_Click);
                    }
                }
                //The show method is what actually shows the menu
            
                    serverContextMenu.Show((Control)serverTV, new Point(e.X, e.Y));
                }
            catch
            {}

         }


        /// <summary>
        /// Removes the server whose tree text equals sName from the active client's array, then
        /// removes serverTV.SelectedNode from the tree. The caller must therefore pass the selected
        /// server node's text.
        /// </summary>
        private void DeleteSelectedServer(string sName)
        {
            try
            {
                itemTV.Nodes.Clear();

                // The OPC branch asks for no confirmation.
                if (m_ClientUsed == "NORDY")
                {
                    for (int n = 0; n < OpcServers.Length; n++)
                    {
                        // The server's identity is rebuilt as "appID [Description]", the same
                        // string ViewAllServers put on the node. If two servers have the same
                        // text, only the first is matched.
                        if (OpcServers[n].appID + " [" + OpcServers[n].Description + "]" == sName)
                        {
                            // ServerID 255 marks the slot as free: ViewAllServers and the Update
                            // Rate lookup skip it, and the packing loop below moves later servers
                            // over it.
                            OpcServers[n].ServerID = 255;
                            OpcServers[n].ItemsHT.Clear();

                            // Each of the 350 item slots gets the same reset that
                            // DeleteSelectedItem applies to a single item, so an empty TagName
                            // marks all of them as free.
                            for (int q = 0; q < 350; q++)
                            {
                                OpcServers[n].OpcItem[q].Enabled = false;
                                OpcServers[n].OpcItem[q].TagName = "";
                                OpcServers[n].OpcItem[q].Alliance = "";
                                OpcServers[n].OpcItem[q].Value = null;
                                OpcServers[n].OpcItem[q].vt = 65535;
                                if (OpcServers[n].OpcItem[q].ChildrenItems.Count > 0)
                                {
                                    OpcServers[n].OpcItem[q].ChildrenItems.Clear();
                                }

                            }

                            break;
                        }
                    }

                    // Packs the occupied servers toward the front, in order, and gives each moved
                    // server its new index as its ServerID. Example: IDs [0, 255, 2, 255]. At k=1
                    // slot 2 is occupied, so it gets ID 1 and is swapped, giving [0, 1, 255, 255].
                    // At k=2 the scan from slot 3 finds no occupied slot and the loop stops.
                    // Servers already in place keep their IDs.
                    for (int k = 0; k < OpcServers.Length - 1; k++)
                    {
                        if (OpcServers[k].ServerID == 255)
                        {
                            if (OpcServers[k + 1].ServerID != 255)
                            {
                                // The ID is written before the swap, so it travels with the server
                                // into slot k.
                                OpcServers[k + 1].ServerID = (byte)k;
                                NavigatorStructClass.S_erver S_ServerTemp = OpcServers[k];
                                OpcServers[k] = OpcServers[k + 1];
                                OpcServers[k + 1] = S_ServerTemp;
                            }
                            else
                            {
                                // The next slot is free too, so the scan looks further ahead for
                                // the first occupied slot.
                                int z = k + 1;
                                for (; z < OpcServers.Length; z++)
                                {
                                    if (OpcServers[z].ServerID != 255)
                                    {
                                        break;
                                    }
                                }

                                // No occupied slot remains after k, so the array is packed and the
                                // loop can stop.
                                if (z == OpcServers.Length)
                                {
                                    break;
                                }

                                OpcServers[z].ServerID = (byte)k;
                                NavigatorStructClass.S_erver S_ServerTemp = OpcServers[k];
                                OpcServers[k] = OpcServers[z];
                                OpcServers[z] = S_ServerTemp;
                            }
                        }
                    }
                }
                else if (m_ClientUsed == "MODBUS")
                {
                    // In the Modbus branch the loop does not stop at the first match; it checks
                    // every slot against sName.
                    for (int n = 0; n < m_ModbusDeviceMgrServer.Length; n++)
                    {
                        if (m_ModbusDeviceMgrServer[n].IP + " [" + m_ModbusDeviceMgrServer[n].Description + "]" == sName)
                        {
                            // A device that is not in real-time view and not recording is wiped
                            // and its slot packed away. Otherwise only IsDeviceManager is cleared
                            // (below), which hides the device from ViewAllServers while its data
                            // stays for those other uses.
                            if (!m_ModbusDeviceMgrServer[n].IsRealTimeView && !m_ModbusDeviceMgrServer[n].IsRecording)
                            {
                                DialogResult result;
                                result = MessageBox.Show("The server is going to be deleted. Are you sure?", "Warning",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                // Any answer other than Yes returns before the node is removed,
                                // leaving both the array and the tree unchanged.
                                if (result != DialogResult.Yes)
                                {
                                    return;
                                }

                                // Both flags passed here are false in this branch, so the slot is
                                // fully cleared, IsDeviceManager included. Its empty IP then marks
                                // it as free for ShiftModebusServer.
                                ReinitializeModbusServer(m_ModbusDeviceMgrServer, n, false, m_ModbusDeviceMgrServer[n].IsRealTimeView, m_ModbusDeviceMgrServer[n].IsRecording);
                                ShiftModebusServer(m_ModbusDeviceMgrServer);
                            }
                            else
                            {
                                // The slot keeps its IP, channels and UpdateRate; only its listing
                                // in this tree ends.
                                m_ModbusDeviceMgrServer[n].IsDeviceManager = false;
                            }
                        }
                    }
                }
                // Runs for both clients and, for Modbus, after either the full wipe or the
                // flag-only change.
                serverTV.Nodes.Remove(serverTV.SelectedNode);
            }
            catch
            { }
        }

        /// <summary>
        /// Returns one slot of the given array to its free state, with an empty IP as the free
        /// marker, and sets the three flags from the arguments. The slot's myModbus is not touched,
        /// so ShiftModebusServer can later move it along with the slot and renumber it.
        /// </summary>
        public static void ReinitializeModbusServer(NavigatorStructClass.S_ModbusServre[] modebusServer, int index, bool isDeviceManager, bool isRealTimeView, bool isRecording)
        {
            modebusServer[index].IP = "";
            modebusServer[index].Description = "";
            modebusServer[index].UpdateRate = 0;
            modebusServer[index].IsDeviceManager = isDeviceManager;
            modebusServer[index].IsRealTimeView = isRealTimeView;
            modebusServer[index].IsRecording = isRecording;
            // Year 1 at midnight, which equals DateTime.MinValue.
            modebusServer[index].DeviceTime = new DateTime(1, 1, 1, 0, 0, 0);

            // Each of the first MaxChannels channels has seventeen field groups, and all of them
            // are reset. The groups are value, status, low, mid, high, five alarm set points, five
            // alarm types, engUnit and pointTag; each has a value, a _needed flag, a _tagName and
            // an _alliance. AddItemToModebusServerTV and DeleteItemFromModbusServer walk the same
            // groups, so a new group has to be added in all three.
            for (int j = 0; j < MaxChannels; j++)
            {
                modebusServer[index].channels[j].value = 0;
                modebusServer[index].channels[j].value_needed = false;
                modebusServer[index].channels[j].value_tagName = "";
                modebusServer[index].channels[j].value_alliance = "";

                modebusServer[index].channels[j].status = 0;
                modebusServer[index].channels[j].status_needed = false;
                modebusServer[index].channels[j].status_tagName = "";
                modebusServer[index].channels[j].status_alliance = "";

                modebusServer[index].channels[j].low = 0;
                modebusServer[index].channels[j].low_needed = false;
                modebusServer[index].channels[j].low_tagName = "";
                modebusServer[index].channels[j].low_alliance = "";

                modebusServer[index].channels[j].mid = 0;
                modebusServer[index].channels[j].mid_needed = false;
                modebusServer[index].channels[j].mid_tagName = "";
                modebusServer[index].channels[j].mid_alliance = "";

                modebusServer[index].channels[j].high = 0;
                modebusServer[index].channels[j].high_needed = false;
                modebusServer[index].channels[j].high_tagName = "";
                modebusServer[index].channels[j].high_alliance = "";

                modebusServer[index].channels[j].alarm1SP = 0;
                modebusServer[index].channels[j].alarm1SP_needed = false;
                modebusServer[index].channels[j].alarm1SP_tagName = "";
                modebusServer[index].channels[j].alarm1SP_alliance = "";

                modebusServer[index].channels[j].alarm2SP = 0;
                modebusServer[index].channels[j].alarm2SP_needed = false;
                modebusServer[index].channels[j].alarm2SP_tagName = "";
                modebusServer[index].channels[j].alarm2SP_alliance = "";

                modebusServer[index].channels[j].alarm3SP = 0;
                modebusServer[index].channels[j].alarm3SP_needed = false;
                modebusServer[index].channels[j].alarm3SP_tagName = "";
                modebusServer[index].channels[j].alarm3SP_alliance = "";

                modebusServer[index].channels[j].alarm4SP = 0;
                modebusServer[index].channels[j].alarm4SP_needed = false;
                modebusServer[index].channels[j].alarm4SP_tagName = "";
                modebusServer[index].channels[j].alarm4SP_alliance = "";

                modebusServer[index].channels[j].alarm5SP = 0;
                modebusServer[index].channels[j].alarm5SP_needed = false;
                modebusServer[index].channels[j].alarm5SP_tagName = "";
                modebusServer[index].channels[j].alarm5SP_alliance = "";

                modebusServer[index].channels[j].alarm1Type = 0;
                modebusServer[index].channels[j].alarm1Type_needed = false;
                modebusServer[index].channels[j].alarm1Type_tagName = "";
                modebusServer[index].channels[j].alarm1Type_alliance = "";

                modebusServer[index].channels[j].alarm2Type = 0;
                modebusServer[index].channels[j].alarm2Type_needed = false;
                modebusServer[index].channels[j].alarm2Type_tagName = "";
                modebusServer[index].channels[j].alarm2Type_alliance = "";

                modebusServer[index].channels[j].alarm3Type = 0;
                modebusServer[index].channels[j].alarm3Type_needed = false;
                modebusServer[index].channels[j].alarm3Type_tagName = "";
                modebusServer[index].channels[j].alarm3Type_alliance = "";

                modebusServer[index].channels[j].alarm4Type = 0;
                modebusServer[index].channels[j].alarm4Type_needed = false;
                modebusServer[index].channels[j].alarm4Type_tagName = "";
                modebusServer[index].channels[j].alarm4Type_alliance = "";

                modebusServer[index].channels[j].alarm5Type = 0;
                modebusServer[index].channels[j].alarm5Type_needed = false;
                modebusServer[index].channels[j].alarm5Type_tagName = "";
                modebusServer[index].channels[j].alarm5Type_alliance = "";

                // engUnit and pointTag hold strings, so they reset to "" instead of 0.
                modebusServer[index].channels[j].engUnit = "";
                modebusServer[index].channels[j].engUnit_needed = false;
                modebusServer[index].channels[j].engUnit_tagName = "";
                modebusServer[index].channels[j].engUnit_alliance = "";

                modebusServer[index].channels[j].pointTag = "";
                modebusServer[index].channels[j].pointTag_needed = false;
                modebusServer[index].channels[j].pointTag_tagName = "";
                modebusServer[index].channels[j].pointTag_alliance = "";
            }
        }

         /// <summary>
         /// Packs the occupied Modbus slots, those with a non-empty IP, toward the front while
         /// keeping their order. A moved slot's poller is told its new slot, as the OPC pass
         /// renumbers its IDs. It returns as soon as no occupied slot remains above a free one.
         /// </summary>
         public static void ShiftModebusServer(NavigatorStructClass.S_ModbusServre[] modebusServer)
        {
            // Example: IPs ["a", "", "", "b"]. At j=1 the next slot is also free, so the scan
            // finds "b" at 3, swaps to give ["a", "b", "", ""] and sets b's ModbusIndex to 1. At
            // j=2 the scan from 3 finds nothing and the method returns.
            for (int j = 0; j < modebusServer.Length - 1; j++)
            {
                if (modebusServer[j].IP == "")
                {
                    if (modebusServer[j + 1].IP != "")
                    {
                        NavigatorStructClass.S_ModbusServre S_ServerTemp = modebusServer[j];
                        modebusServer[j] = modebusServer[j + 1];
                        modebusServer[j + 1] = S_ServerTemp;
                        // Only the slot moved into j is renumbered; the free slot swapped out
                        // keeps whatever ModbusIndex it had.
                        modebusServer[j].myModbus.ModbusIndex = j;
                    }
                    else
                    {
                        int z = j + 1;
                        for (; z < modebusServer.Length; z++)
                        {
                            if (modebusServer[z].IP != "")
                            {
                                break;
                            }
                        }

                        // The scan reached the end, so every slot from j onward is free and the
                        // array is already packed.
                        if (z == modebusServer.Length)
                        {
                            return;
                        }

                        NavigatorStructClass.S_ModbusServre S_ServerTemp = modebusServer[j];
                        modebusServer[j] = modebusServer[z];
                        modebusServer[z] = S_ServerTemp;
                        modebusServer[j].myModbus.ModbusIndex = j;
                    }
                }
            }
        }
         /// <summary>
         /// Deletes the selected item node. For OPC it clears the item slot and packs the item
         /// array; for Modbus it unbinds the matching channel field; then it removes the node. It
         /// expects an item node: on a server node Parent is null, the next line throws, and the
         /// catch leaves everything as it was.
         /// </summary>
         private void DeleteSelectedItem()
         {
             try
             {
                 TreeNode serverNode = serverTV.SelectedNode.Parent;
                 string svrName = serverNode.Text;

                 if (m_ClientUsed == "NORDY")
                 {
                     for (int n = 0; n < OpcServers.Length; n++)
                     {
                         // The parent server is matched by the same "appID [Description]" text
                         // that ViewAllServers put on its node.
                         if (OpcServers[n].appID + " [" + OpcServers[n].Description + "]" == svrName)
                         {

                             for (int q = 0; q < 350; q++)
                             {
                                 // The item is found by its alliance, the text shown on its node.
                                 // Only the first item with that alliance is cleared.
                                 if (OpcServers[n].OpcItem[q].Alliance == serverTV.SelectedNode.Text)
                                 {
                                     OpcServers[n].OpcItem[q].Enabled = false;
                                     OpcServers[n].OpcItem[q].TagName = "";
                                     OpcServers[n].OpcItem[q].Alliance = "";
                                     OpcServers[n].OpcItem[q].Value = null;
                                     OpcServers[n].OpcItem[q].vt = 65535;
                                     if (OpcServers[n].OpcItem[q].ChildrenItems.Count > 0)
                                     {
                                         OpcServers[n].OpcItem[q].ChildrenItems.Clear();
                                     }


                                     break;
                                 }
                             }

                             // Packs the named items toward the front in the same way as the
                             // server packing. k stops at 348 so that k+1 reaches 349, the last
                             // slot. Keeping the items gapless matters because ViewAllServers
                             // addresses an item's tree node by its array index.
                             for (int k = 0; k < 349; k++)
                             {
                                 if (OpcServers[n].OpcItem[k].TagName == "")
                                 {
                                     if (OpcServers[n].OpcItem[k + 1].TagName != "")
                                     {
                                         Opc_Item.Itm ItemTemp = OpcServers[n].OpcItem[k];
                                         OpcServers[n].OpcItem[k] = OpcServers[n].OpcItem[k + 1];
                                         OpcServers[n].OpcItem[k + 1] = ItemTemp;
                                     }
                                     else
                                     {
                                         int z = k + 1;
                                         for (; z < 350; z++)
                                         {
                                             if (OpcServers[n].OpcItem[z].TagName != "")
                                             {
                                                 break;
                                             }
                                         }

                                         // No named item remains after k, so the rest of the array
                                         // is already free.
                                         if (z == 350)
                                         {
                                             break;
                                         }

                                         Opc_Item.Itm ItemTemp = OpcServers[n].OpcItem[k];
                                         OpcServers[n].OpcItem[k] = OpcServers[n].OpcItem[z];
                                         OpcServers[n].OpcItem[z] = ItemTemp;
                                     }
                                 }
                             }

                             // Stops after the matching server, so a second server with the same
                             // text is left alone.
                             break;
                         }
                     }
                 }
                 else if (m_ClientUsed == "MODBUS")
                 {
                     for (int n = 0; n < m_ModbusDeviceMgrServer.Length; n++)
                     {
                         if (m_ModbusDeviceMgrServer[n].IP + " [" + m_ModbusDeviceMgrServer[n].Description + "]" == svrName)
                         {
                             // A Modbus item's text ends in "_N", where N is a 1-based channel
                             // number; for example "Flow_3" gives "3", so chanNum is 2. Text with
                             // no number after its last underscore, a number above 32767, or a
                             // channel past the array makes this line or the next call throw, and
                             // the catch leaves the node in place.
                             int index = serverTV.SelectedNode.Text.LastIndexOf('_');
                             int chanNum = Int16.Parse(serverTV.SelectedNode.Text.Substring(index + 1)) - 1;
                             DeleteItemFromModbusServer(m_ModbusDeviceMgrServer, n, chanNum, serverTV.SelectedNode.Text);
                             break;
                         }
                     }
                 }


                 // Reached whether or not a matching server or item slot was found, so the node is
                 // removed even when no array entry changed.
                 serverNode.Nodes.Remove(serverTV.SelectedNode);
             }
             catch
             { }
         }

         /// <summary>
         /// Unbinds the one field group of channel chanNum whose alliance equals item. Its _needed
         /// flag goes false and its tag name and alliance become empty, which keeps
         /// AddItemToModebusServerTV from listing it; the group's value itself is left. Groups are
         /// tried in a fixed order and only the first match is cleared; with no match nothing
         /// changes.
         /// </summary>
         private void DeleteItemFromModbusServer(NavigatorStructClass.S_ModbusServre[] modbusServer, int modbusIndex, int chanNum, string item)
         {
             // Matches are read from the modbusServer argument, while the clearing writes into
             // m_ModbusDeviceMgrServer; DeleteSelectedItem passes that same array.
             if (modbusServer[modbusIndex].channels[chanNum].value_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].value_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].value_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].value_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].status_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].status_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].status_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].status_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].low_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].low_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].low_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].low_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].mid_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].mid_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].mid_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].mid_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].high_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].high_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].high_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].high_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm1SP_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1SP_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1SP_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1SP_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm2SP_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2SP_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2SP_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2SP_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm3SP_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3SP_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3SP_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3SP_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm4SP_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4SP_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4SP_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4SP_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm5SP_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5SP_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5SP_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5SP_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm1Type_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1Type_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1Type_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1Type_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm2Type_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2Type_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2Type_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2Type_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm3Type_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3Type_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3Type_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3Type_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm4Type_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4Type_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4Type_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4Type_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].alarm5Type_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5Type_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5Type_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5Type_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].engUnit_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].engUnit_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].engUnit_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].engUnit_alliance = "";
             }
             else if (modbusServer[modbusIndex].channels[chanNum].pointTag_alliance == item)
             {
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].pointTag_needed = false;
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].pointTag_tagName = "";
                 m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].pointTag_alliance = "";
             }
         }

        /// <summary>
        /// Dispatches a server-menu click by the clicked item's Text and acts on
        /// serverTV.SelectedNode, which serverTV_MouseUp set to the right-clicked node.
        /// </summary>
        private void serverContextMenuItem_Click(Object Sender, EventArgs e)
        {
            try
             {
                string mnuStr = ((MenuItem)Sender).Text;
                string svrName = serverTV.SelectedNode.Text;
                string name = svrName;

                if (mnuStr == "Add Item")
                {
                    // Add Item reuses the tree's double-click handler, passing on the menu item as
                    // sender.
                    serverTV_DoubleClick(Sender, e);
                }
                else if (mnuStr == "Update Rate")
                {
                    int itemNums = 0;
                    int srvNum = 0;
                    if (m_ClientUsed == "NORDY")
                    {
                        // Finds the selected server among the occupied slots (ServerID not 255) by
                        // its "appID [Description]" text. If none matches, n ends at Length and
                        // the index below throws into the catch.
                        int n = 0;
                        for (; n < OpcServers.Length; n++)
                        {
                            if (OpcServers[n].ServerID != 255 && OpcServers[n].appID + " [" + OpcServers[n].Description + "]" == name)
                            {
                                break;
                            }
                        }

                        // The dialog gets the rate divided by 1000 using integer division, so 4000
                        // gives 4 and 2500 gives 2. dlg.UpdateRate is compared and stored
                        // undivided.
                        itemNums = OpcServers[n].UpdateRate / 1000;
                        srvNum = n;
                    }
                    else if (m_ClientUsed == "MODBUS")
                    {
                        int n = 0;
                        for (; n < m_ModbusDeviceMgrServer.Length; n++)
                        {
                            // Same lookup for Modbus, where an empty IP marks a free slot and such
                            // slots are skipped.
                            if (m_ModbusDeviceMgrServer[n].IP != "" && m_ModbusDeviceMgrServer[n].IP + " [" + m_ModbusDeviceMgrServer[n].Description + "]" == name)
                            {
                                break;
                            }
                        }
                        itemNums = m_ModbusDeviceMgrServer[n].UpdateRate / 1000;
                        srvNum = n;
                    }
                    UpdateRateDlg dlg = new UpdateRateDlg(itemNums);
                    UpdateRateLanguageChange(dlg);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        if (m_ClientUsed == "NORDY")
                        {
                            OpcServers[srvNum].UpdateRate = dlg.UpdateRate;
                            // The OPC rate is stored first and then applied through the first
                            // entry of m_MyClient, which receives the whole array and the server's
                            // index.
                            OpcServers[srvNum].m_MyClient[0]._SetGroupUpdateRate(OpcServers, srvNum);
                        }
                        else if (m_ClientUsed == "MODBUS")
                        {
                            // For a device that is also recording or in real-time view, a larger
                            // rate is refused with a message. Any other rate for that device goes
                            // through the same checks as for other devices.
                            if ((m_ModbusDeviceMgrServer[srvNum].IsRecording || m_ModbusDeviceMgrServer[srvNum].IsRealTimeView)
                                && dlg.UpdateRate > m_ModbusDeviceMgrServer[srvNum].UpdateRate)
                            {
                                MessageBox.Show("This device is used for recording / real time view too. The update rate can not be modified.");
                            }
                            else if (dlg.UpdateRate != 2000 && dlg.UpdateRate != 4000)
                            {
                                MessageBox.Show("The update rate can only be 2 or 4");
                            }
                            else
                            {
                                // Only 2000 or 4000 reaches this line. Example: a recording device
                                // at 2000 refuses 4000 but accepts 2000, and one at 4000 may move
                                // to 2000. For Modbus only the slot's field is set here.
                                m_ModbusDeviceMgrServer[srvNum].UpdateRate = dlg.UpdateRate;
                            }
                        }
                    }
                }
                else if (mnuStr == "Delete Server")
                {
                    // name is the selected node's text, which DeleteSelectedServer matches against
                    // the array before it removes that same node.
                    DeleteSelectedServer(name);
                }
                else if (mnuStr == "Delete Item")
                {
                    DeleteSelectedItem();
                }
                else
                {
                    // Any other text, which from this menu is only "Rename", turns on label
                    // editing for the whole tree. It then starts editing the selected node unless
                    // an edit is already under way; LabelEdit stays on afterwards.
                    serverTV.LabelEdit = true;
                    if (!serverTV.SelectedNode.IsEditing)
                    {
                        serverTV.SelectedNode.BeginEdit();
                    }
                }
             }
             catch
             { }
        }

        /// <summary>
        /// Rebuilds serverTV from the active client's arrays, giving one root node per server and
        /// one child node per bound item.
        /// </summary>
        private void ViewAllServers()
        {
            // The Clear runs outside the try, so even a failed rebuild starts from an empty tree.
            // An exception inside the try stops the rebuild, keeping the nodes added so far.
            serverTV.Nodes.Clear();

            try
            {
                if (m_ClientUsed == "NORDY")
                {
                    for (int n = 0; n < OpcServers.Length; n++)
                    {
                        // Servers with ServerID 255 are free slots and get no node.
                        if (OpcServers[n].ServerID != 255)
                        {

                            string svrName = OpcServers[n].appID + " [" + OpcServers[n].Description + "]";

                            // The node text is the same "appID [Description]" string that deletion
                            // and Update Rate later match.
                            serverTV.Nodes.Add(svrName);

                            for (int k = 0; k < 350; k++)
                            {
                                // Each item with a TagName gets a node labelled by its Alliance,
                                // the text that DeleteSelectedItem matches.
                                if (OpcServers[n].OpcItem[k].TagName != "")
                                {
                                    serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(OpcServers[n].OpcItem[k].Alliance);
                                    for (int l = 0; l < OpcServers[n].OpcItem[k].ChildrenItems.Count; l++)
                                    {
                                        // Child items become third-level nodes, which
                                        // serverTV_MouseUp offers only for renaming. Nodes[k]
                                        // picks the item's node by its array index. That index
                                        // matches the node's position only while the named items
                                        // are packed from index 0 with no gaps, as the delete path
                                        // keeps them.
                                        serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes[k].Nodes.Add(((OPC_ChildItem.ChildItm)OpcServers[n].OpcItem[k].ChildrenItems[l]).Alliance);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (m_ClientUsed == "MODBUS")
                {

                    for (int n = 0; n < m_ModbusDeviceMgrServer.Length; n++)
                    {
                        // Only occupied slots flagged as device manager are shown. A device whose
                        // deletion only cleared that flag drops out here.
                        if (m_ModbusDeviceMgrServer[n].IP != "" && m_ModbusDeviceMgrServer[n].IsDeviceManager)
                        {
                            string svrName = m_ModbusDeviceMgrServer[n].IP + " [" + m_ModbusDeviceMgrServer[n].Description + "]";

                            serverTV.Nodes.Add(svrName);

                            // Called right after the server node is added, because it adds its
                            // items under the tree's last root node.
                            AddItemToModebusServerTV(m_ModbusDeviceMgrServer, n, serverTV);
                        }
                    }
                }
            }
            catch
            {}
        }


        /// <summary>
        /// Adds a child node under tv's last root node for each field group flagged _needed, going
        /// channel by channel and through the groups in a fixed order. Each node is labelled with
        /// the group's alliance. The caller has to add the server's root node first. These labels
        /// are what DeleteSelectedItem parses for the trailing channel number and what
        /// DeleteItemFromModbusServer matches.
        /// </summary>
        private void AddItemToModebusServerTV(NavigatorStructClass.S_ModbusServre[] modbusServer, int index, TreeView tv)
        {
            for (int k = 0; k < MaxChannels; k++)
            {
                if (modbusServer[index].channels[k].value_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].value_alliance);
                }
                if (modbusServer[index].channels[k].status_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].status_alliance);
                }
                if (modbusServer[index].channels[k].low_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].low_alliance);
                }

                if (modbusServer[index].channels[k].mid_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].mid_alliance);
                }

                if (modbusServer[index].channels[k].high_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].high_alliance);
                }

                if (modbusServer[index].channels[k].alarm1SP_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm1SP_alliance);
                }

                if (modbusServer[index].channels[k].alarm2SP_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm2SP_alliance);
                }

                if (modbusServer[index].channels[k].alarm3SP_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm3SP_alliance);
                }

                if (modbusServer[index].channels[k].alarm4SP_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm4SP_alliance);
                }

                if (modbusServer[index].channels[k].alarm5SP_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm5SP_alliance);
                }


                if (modbusServer[index].channels[k].alarm1Type_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm1Type_alliance);
                }

                if (modbusServer[index].channels[k].alarm2Type_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm2Type_alliance);
                }

                if (modbusServer[index].channels[k].alarm3Type_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm3Type_alliance);
                }

                if (modbusServer[index].channels[k].alarm4Type_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm4Type_alliance);
                }

                if (modbusServer[index].channels[k].alarm5Type_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].alarm5Type_alliance);
                }

                if (modbusServer[index].channels[k].engUnit_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].engUnit_alliance);
                }

                if (modbusServer[index].channels[k].pointTag_needed)
                {
                    tv.Nodes[tv.Nodes.Count - 1].Nodes.Add(modbusServer[index].channels[k].pointTag_alliance);
                }
            }
        }
    }
}
