/*
 * Edits the server tree (serverTV) and the item tree (itemTV) in two modes chosen by m_ClientUsed:
 * "NORDY" for OPC servers and "MODBUS" for Modbus devices. Double-clicking a server node fills
 * itemTV with the items that can be added, and records that node's text in SelectedServer. The add
 * button copies the selected item, or every leaf under a selected branch, beneath the server node
 * and records each one in that server's slot array. Renaming a node through label editing updates
 * the matching stored name. Server nodes are found by text of the form "appID [Description]" or
 * "IP [Description]", so that format must match the node text exactly.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Management;
using System.DirectoryServices;
using NDI.SLIKDAC.Interop;
using Microsoft.Win32;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region windows forms Interface operation

        #region controls events

        private void serverTV_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// WinForms passes a null Label when the user leaves the edit without changing the
			// text, and in that case nothing is validated or renamed.
			if( e.Label != null ) 
			{
				if( e.Label.Length > 0 ) 
				{
                    // ValidItemName only restricts names in MODBUS mode, so in NORDY mode any
                    // non-blank label passes.
                    if (!ValidItemName(e.Label))
                    {
                        // Cancelling keeps the old text. The early return skips the rename so no
                        // stored name changes.
                        e.CancelEdit = true;
                        MessageBox.Show("Invalid tree node label." +
                            "The label must end with _** where ** is a number between 1 and 18",
                           "Node Label Edit");
                        e.Node.BeginEdit();
						this.serverTV.LabelEdit = false;
                        return;
                    }

					try
					{
						// Passing false ends the edit without cancelling it, so the typed label is
						// kept.
						e.Node.EndEdit(false);

						// FullPath joins node texts with the tree's path separator, here a
						// backslash. For "Srv [Desc]\Item1\Value" the parts are the server, the
						// item and the child, so a length of 2 means a top-level item and anything
						// longer means a child item.
						string fullPath = serverTV.SelectedNode.FullPath;
						string[] FPath = fullPath.Split(new char[]{'\\'});
						string seletedServer = FPath[0];
						int p = seletedServer.IndexOf('[');
						if ( m_ClientUsed == "NORDY")
						{
							// The search looks for the OPC server whose display text equals the
							// first path part, then for the name that matches the selected node's
							// text.
							for( int i=0;i<OpcServers.Length;i++) 
							{
								if( OpcServers[i].appID + " [" + OpcServers[i].Description + "]" == seletedServer) 
								{
									if (FPath.Length == 2)
									{
										// All 350 slots are scanned without stopping, so every
										// slot whose Alliance equals the node text is renamed, not
										// just the first.
										for (int j=0;j<350;j++)
										{
											if ( OpcServers[i].OpcItem[j].Alliance == this.serverTV.SelectedNode.Text)
											{
												OpcServers[i].OpcItem[j].Alliance = e.Label;
											}
										}
									}
									else
									{
										// For a child node, FPath[1] picks out the parent item's
										// slot and only that slot's ChildrenItems are searched.
										for (int j=0;j<350;j++)
										{
											if ( OpcServers[i].OpcItem[j].Alliance == FPath[1])
											{
                                            for (int k = 0; k < OpcServers[i].OpcItem[j].ChildrenItems.Count; k++)
                                            {
                                                if (((OPC_ChildItem.ChildItm)OpcServers[i].OpcItem[j].ChildrenItems[k]).Alliance == this.serverTV.SelectedNode.Text)
                                                {
                                                    OPC_ChildItem.ChildItm childItm = (OPC_ChildItem.ChildItm)OpcServers[i].OpcItem[j].ChildrenItems[k];
                                                    OpcServers[i].OpcItem[j].ChildrenItems.RemoveAt(k);
                                                    childItm.Alliance = e.Label;
                                                    OpcServers[i].OpcItem[j].ChildrenItems.Insert(k, childItm);
                                                }
                                            }
											}
										}
									}

								}
							}
						}
						else if (m_ClientUsed == "MODBUS")
						{
							for(int ms = 0; ms < m_ModbusDeviceMgrServer.Length;ms++)
							{
								if (m_ModbusDeviceMgrServer[ms].IP + " [" + m_ModbusDeviceMgrServer[ms].Description + "]" == seletedServer)
								{

									// The channel index comes from the digits after the last
									// underscore, minus one. For "Dev.Value_3" that gives 2. A
									// non-numeric suffix makes short.Parse throw, and the empty
									// catch below then drops the rename.
									int p2 = serverTV.SelectedNode.Text.LastIndexOf('_');
									int chanNum = short.Parse(serverTV.SelectedNode.Text.Substring(p2 +1)) -1;
									// The name passed as the old one is the selected node's text,
									// and the rename is looked up against that channel's named
									// fields.
									RenameItemInModbusServer(m_ModbusDeviceMgrServer,ms,chanNum,serverTV.SelectedNode.Text,e.Label);
								}
							}

						}
					}
					catch
					{
					}
				} 
				else 
				{
					// An empty label is refused in both modes and the node is put back into edit
					// mode.
					e.CancelEdit = true;
					MessageBox.Show("Invalid tree node label." +
						"The label cannot be blank",
						"Node Label Edit");
					e.Node.BeginEdit();
				}
				// Label editing is switched off after each finished edit, so it has to be enabled
				// again before the next rename.
				this.serverTV.LabelEdit = false;
			}

		}

        /// <summary>
        /// Returns false in MODBUS mode unless the text after the last underscore is one or two
        /// characters that parse to a number from 1 to 18. For example, "A.Value_12" passes, while
        /// "A_19", "A_0", "A_" and "A_1.5" fail. Any exception, for example from a null label, also
        /// counts as invalid.
        /// </summary>
        private bool ValidItemName(string label)
        {
            bool valid = true;
            bool bnum = false;
            if ( m_ClientUsed == "MODBUS")
            {
                try
                {
                    if (!label.Contains("_"))
                    {
                        valid = false;
                    }
                    else
                    {
                        string[] items = label.Split(new char[] { '_' });
                        // Limiting the suffix to two characters rules out values like "100" and
                        // decimals like "1.5" before they are parsed.
                        if (items[items.Length - 1].Length > 2)
                        {
                            valid = false;
                        }
                        else
                        {
                            double v;
                            bnum = double.TryParse(items[items.Length - 1], out v);
                            if (!bnum)
                            {
                                valid = false;
                            }
                            else
                            {
                                if (v < 1 || v > 18)
                                {
                                    valid = false;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Compares item with each named field of the channel in a fixed order and renames only the
        /// first field that matches. If no field matches, nothing changes. Writes go straight into
        /// the passed array element, so the caller's m_ModbusDeviceMgrServer is updated in place.
        /// An out-of-range chanNum throws to the caller.
        /// </summary>
        private void RenameItemInModbusServer(NavigatorStructClass.S_ModbusServre[] modbusServer, 
                                          int modbusIndex, int chanNum, string item, string newName)
        {
            if (modbusServer[modbusIndex].channels[chanNum].value_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].value_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].status_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].status_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].low_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].low_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].mid_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].mid_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].high_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].high_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm1SP_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm1SP_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm2SP_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm2SP_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm3SP_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm3SP_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm4SP_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm4SP_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm5SP_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm5SP_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm1Type_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm1Type_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm2Type_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm2Type_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm3Type_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm3Type_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm4Type_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm4Type_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].alarm5Type_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].alarm5Type_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].engUnit_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].engUnit_alliance = newName;
            }
            else if (modbusServer[modbusIndex].channels[chanNum].pointTag_alliance == item)
            {
                modbusServer[modbusIndex].channels[chanNum].pointTag_alliance = newName;
            }
        }


		/// <summary>
		/// Browsing is blocked while runBtn shows "Stop". The wait cursor is shown until the item
		/// tree has been filled.
		/// </summary>
		private void serverTV_DoubleClick(object sender, System.EventArgs e)
		{
			if (runBtn.Text == "Stop")
			{
				return;
			}
            int j;
            int i;
            this.Cursor = Cursors.WaitCursor;
            Cursor.Show();
			try{

				if ( m_ClientUsed == "NORDY")
				{
					string server;
					server = serverTV.SelectedNode.Text;
					// SelectedServer keeps the full node text, and addItemBtn_Click later compares
					// against it to make sure items go to the server they were browsed from.
					SelectedServer = server;
					int p = server.IndexOf('[');
					if ( p != -1)
					{
						server = server.Substring(0,server.IndexOf('[')-1);
					}

					for(int k=0;k<OpcServers.Length;k++)
					{

						// Slots whose ServerID is 255 are skipped even if their text would match.
						if( OpcServers[k].ServerID != 255 && OpcServers[k].appID + " [" + OpcServers[k].Description + "]" == SelectedServer) 
						{


							itemTV.Nodes.Clear();
							// ItemsHT acts as a cache. The device is only browsed while it is
							// empty, and later double-clicks rebuild itemTV from the stored lists.
							if (OpcServers[k].ItemsHT.Count == 0)
							{
								Object opcBrowser = null;
								string [] paths;

								try
								{
									// A failed connect or browser creation returns at once after
									// restoring the cursor, leaving ItemsHT empty so the next
									// double-click tries again.
									if (!m_ClientClass.Connect(OpcServers[k].appID,OpcServers[k].Path))
									{
										MessageBox.Show("Can not connect to the device.");
										this.Cursor = Cursors.Default;
										return;
									}
									opcBrowser = m_DeviceOPCServer.CreateBrowser(); 
									if (opcBrowser == null)
									{
										MessageBox.Show("Can not browse to the device.");
										this.Cursor = Cursors.Default;
										return;
									}

									((OPCBrowser)opcBrowser).MoveToRoot();
									((OPCBrowser)opcBrowser).ShowBranches();
									// The browser's list is read with 1-based indexes, hence i+1.
									// The root branches become the keys of ItemsHT.
									paths = new string[((OPCBrowser)opcBrowser).Count];
									for( i = 0; i <((OPCBrowser)opcBrowser).Count; i++)
									{
										paths[i] = ((OPCBrowser)opcBrowser)[(i+1)];
									}

									
									// For each branch the browser moves down, lists its leaves as
									// full item IDs in a ListBox used as a string list, and then
									// moves up. Moving back up keeps the next MoveDown relative to
									// the root.
									for (i=0;i<paths.Length;i++)
									{
										((OPCBrowser)opcBrowser).MoveDown(paths[i]);
										((OPCBrowser)opcBrowser).ShowLeafs(false);
										ListBox lb = new ListBox();
										for( j = 0; j <((OPCBrowser)opcBrowser).Count; j++)
										{
											string item = ((OPCBrowser)opcBrowser)[(j+1)];
											lb.Items.Add(((OPCBrowser)opcBrowser).GetItemID(item));
										}
										OpcServers[k].ItemsHT.Add(paths[i],lb);
										((OPCBrowser)opcBrowser).MoveUp();

									}
									// The browser reference is released and collected before
									// disconnecting from the server.
									opcBrowser = null;
									System.GC.Collect();  
									m_ClientClass.Disconnect();
								} 
								catch 
								{

								}
							}
							// The item list and the add button replace the table panels the first
							// time a server is opened.
							if (itemListLabel.Visible == false)
							{
								itemListLabel.Visible = true;
								itemTV.Visible = true;
								addItemBtn.Visible = true;
								tableTopPanel.Visible = false;
								tablebottomPanel.Visible = false;
								tableVScrollBar.Visible = false;
							}
							// cc is the index of the branch node just added, so its leaves go
							// under that node. Hashtable order is not defined, so branches may not
							// appear in the order they were browsed.
							int cc = 0;
							foreach(DictionaryEntry de in OpcServers[k].ItemsHT)
							{
								itemTV.Nodes.Add((string)de.Key);
								ListBox lb = (ListBox)de.Value;
								for(i=0;i<lb.Items.Count;i++)
								{
									itemTV.Nodes[cc].Nodes.Add((string)lb.Items[i]);
								}
								cc ++;
							}
						}
					}
				}
				else if (m_ClientUsed == "MODBUS")
				{
					// Modbus items are not browsed. The same fixed m_ModbusItems list appears
					// under a single "Channel" node for every device.
					string server;
					server = serverTV.SelectedNode.Text;
					SelectedServer = server;
					itemTV.Nodes.Clear();
					itemTV.Nodes.Add("Channel");
					for (int k=0;k<m_ModbusItems.Length;k++)
					{
						itemTV.Nodes[0].Nodes.Add(m_ModbusItems[k]);
					}

					if (itemListLabel.Visible == false)
					{
						itemListLabel.Visible = true;
						itemTV.Visible = true;
						addItemBtn.Visible = true;
						tableTopPanel.Visible = false;
						tablebottomPanel.Visible = false;
						tableVScrollBar.Visible = false;
					}
				}
			}
			catch 
			{

			}
			// The cursor is restored here on the normal path and after any error the catch
			// swallowed.
			this.Cursor = Cursors.Default;
			Cursor.Hide();
		}


		/// <summary>
		/// Picks the child fields from the first five characters of the second dot-separated part
		/// of the name. For example, "Dev.CombB_1" gives "CombB". It then appends each child both
		/// to the slot's ChildrenItems and under the last node of the selected server. A name with
		/// no dot, or whose second part is shorter than five characters, throws and is silently
		/// ignored.
		/// </summary>
		private void AddChildItems(int serverIndex,int itemIndex,string parentItemName)
		{
			try
			{
				string fullname;
				fullname = parentItemName; 
				string[] nameparts;
				nameparts = fullname.Split(new char[]{'.'});
				string itemType = nameparts[1].Substring(0,5);
				// The caller must add the item node before calling, because the children are
				// attached to whichever node is last under the selected server.
				int lastnode = this.serverTV.SelectedNode.Nodes.Count-1;
				switch(itemType)
				{
					case "CombA":
						// One struct is reused for every child. Each Add boxes a separate copy, so
						// later field changes do not alter entries already in the list.
						OPC_ChildItem.ChildItm citem;
						// Each child starts with its alias equal to its tag name and a null value.
						// The tree node and the list entry are added in the same order, so index k
						// in ChildrenItems matches child node k.
						citem.TagName = "Value";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						TreeNode tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Status";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Byte");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "DateTime";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Double");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);
						break;
					// CombB adds five children: three Single values and two strings.
					case "CombB":
						citem.TagName = "Low";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Mid";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "High";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Engineer Unit";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.String");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Tag";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.String");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);
						break;
					// CombC adds ten children: five Single set points followed by five Byte alarm
					// types.
					case "CombC":
						citem.TagName = "Alarm 1 SetPoint";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 2 SetPoint";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 3 SetPoint";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 4 SetPoint";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 5 SetPoint";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Single");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 1 Type";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Byte");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 2 Type";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Byte");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 3 Type";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Byte");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 4 Type";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Byte");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);

						citem.TagName = "Alarm 5 Type";
						citem.Alliance = citem.TagName;
						citem.Value = null;
						citem.vvt = Type.GetType("System.Byte");
						tn = new TreeNode(citem.TagName);
						OpcServers[serverIndex].OpcItem[itemIndex].ChildrenItems.Add(citem);
						this.serverTV.SelectedNode.Nodes[lastnode].Nodes.Add(tn);
						break;
					// Any other prefix adds no children, leaving the item with no child nodes.
					default:
						break;
				}
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Adds the item selected in itemTV under the selected server node and records it in that
		/// server's data. In NORDY mode it fills slots and child items here, while in MODBUS mode
		/// it hands off to AddToModebusServer. Any exception is swallowed, which can leave a node
		/// added to the tree without stored data.
		/// </summary>
		private void addItemBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int i = -1;
				int p = this.serverTV.SelectedNode.Text.IndexOf('[');
				string seletedServer = this.serverTV.SelectedNode.Text;

				// The selected node must be the same server that was last double-clicked, because
				// itemTV only holds that server's items.
				if (seletedServer != SelectedServer )
				{
					MessageBox.Show("Add to a wrong server. Please click " + SelectedServer);
					return;
				}

				TreeNode tn = new TreeNode(this.itemTV.SelectedNode.Text);

				if (m_ClientUsed == "NORDY")
				{
					// After this loop, i is the index of the matching server, or equals the array
					// length when none matched, which happens for example when an item node is
					// selected instead of a server.
					for (i=0;i<OpcServers.Length;i++)
					{
                        if (OpcServers[i].ServerID != 255 && OpcServers[i].appID + " [" + OpcServers[i].Description + "]" == seletedServer) 
                        {
							break;
						}
					}
					if (i == OpcServers.Length)
					{
						MessageBox.Show("Item can't be added to an item. Please selecte a server.");
						return;
					}
				}
				else if(m_ClientUsed == "MODBUS")
				{
					for (i=0;i<m_ModbusDeviceMgrServer.Length;i++)
					{
						// Modbus slots with an empty IP are treated as unused and are skipped.
						if ( m_ModbusDeviceMgrServer[i].IP != ""  )
						{
							if (m_ModbusDeviceMgrServer[i].IP + " [" + m_ModbusDeviceMgrServer[i].Description + "]" == seletedServer)
							{
								break;
							}
						}
					}
					if (i == m_ModbusDeviceMgrServer.Length)
					{
						MessageBox.Show("Item can't be added to an item. Please selecte a server.");
						return;
					}
				}


                // The limit is 350 direct child nodes per server node, which matches the 350
                // stored slots.
                if (this.serverTV.SelectedNode.Nodes.Count >= 350)
                {
                    MessageBox.Show("Only 100 items are allowed for each server.");
                    return;
                }

				// Duplicate names are only checked against the server's direct children, so the
				// same name may still exist as a child item further down.
				for (int j=0;j<this.serverTV.SelectedNode.Nodes.Count;j++)
				{
					if (this.serverTV.SelectedNode.Nodes[j].Text == tn.Text)
					{
						MessageBox.Show("Item alreay exists.");
						return;	
					}
				}

				if (m_ClientUsed == "NORDY")
				{
					// A leaf in itemTV adds one item. A branch adds each of its leaves, skipping
					// names already present and stopping once the server reaches 350 nodes.
					if (this.itemTV.SelectedNode.Nodes.Count == 0)
					{
						this.serverTV.SelectedNode.Nodes.Add(tn);
						// The item goes into the first slot whose TagName is empty, with its alias
						// starting equal to its tag name.
						for (int j=0;j<350;j++)
						{
							if (OpcServers[i].OpcItem[j].TagName == "")
							{
								OpcServers[i].OpcItem[j].TagName = tn.Text;
								OpcServers[i].OpcItem[j].Alliance = OpcServers[i].OpcItem[j].TagName;
								AddChildItems(i,j,tn.Text);
								break;
							}
						}
					}
					else
					{
						// Each leaf goes through the same steps as a single add: a duplicate
						// check, a tree node, a free slot and its child items.
						for (int j=0;j<this.itemTV.SelectedNode.Nodes.Count;j++)
						{
							if (this.serverTV.SelectedNode.Nodes.Count >= 350)
							{
								break;
							}
							TreeNode ntn = new TreeNode(this.itemTV.SelectedNode.Nodes[j].Text);
							bool exists = false;
							for (int k=0;k<this.serverTV.SelectedNode.Nodes.Count;k++)
							{
								if( this.serverTV.SelectedNode.Nodes[k].Text == ntn.Text)
								{
									exists = true;
									break;
								}
								
							}   
							if (exists)
							{
								continue;
							}
							this.serverTV.SelectedNode.Nodes.Add(ntn);

							for (int l=0;l<350;l++)
							{
								if (OpcServers[i].OpcItem[l].TagName == "")
								{
									OpcServers[i].OpcItem[l].TagName = ntn.Text;
									OpcServers[i].OpcItem[l].Alliance = OpcServers[i].OpcItem[l].TagName;
									AddChildItems(i,l,ntn.Text);
									break;
								}
							}

						}
					}
				}
				else
				{
					if ( m_ClientUsed == "MODBUS")
					{
						AddToModebusServer(i,tn);
					}
				}
				// Expanding the tree shows the nodes just added along with their child items.
				this.serverTV.ExpandAll();
			}
			catch 
			{
			}	
		}

        /// <summary>
        /// Adds one Modbus item, or every leaf under a selected branch, beneath the selected server
        /// node. For each item it derives the channel index and the channel type from the name. For
        /// "Dev.Value_3" that gives chanNum 2 and channelType "Value", which are passed with the
        /// full name to AddItemToChannelRequire.
        /// </summary>
        private void AddToModebusServer(int modbusIndex, TreeNode tn )
        {
            int j;
            if (this.itemTV.SelectedNode.Nodes.Count == 0)
            {
                this.serverTV.SelectedNode.Nodes.Add(tn);

                // The name must contain a dot and an underscore after it. Otherwise parsing throws
                // to the caller's catch after the tree node has already been added.
                int p = tn.Text.LastIndexOf('_');
                int chanNum = short.Parse(tn.Text.Substring(p + 1)) - 1;
                string[] nameParts = tn.Text.Split(new char[] { '.' });
                int ii = nameParts[1].IndexOf('_');
                string channelType = nameParts[1].Substring(0, ii);
                AddItemToChannelRequire(modbusIndex, tn.Text, chanNum, channelType);
            }
            else
            {
                int i;
                // Branch adds stop at 350 nodes and skip names already under the server, the same
                // way the NORDY path does.
                for (i = 0; i < this.itemTV.SelectedNode.Nodes.Count; i++)
                {
                    if (this.serverTV.SelectedNode.Nodes.Count >= 350)
                    {
                        break;
                    }

                    TreeNode ntn = new TreeNode(this.itemTV.SelectedNode.Nodes[i].Text);
                    bool exists = false;
                    for (j = 0; j < this.serverTV.SelectedNode.Nodes.Count; j++)
                    {
                        if (this.serverTV.SelectedNode.Nodes[j].Text == ntn.Text)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (exists)
                    {
                        continue;
                    }
                    this.serverTV.SelectedNode.Nodes.Add(ntn);


                    // An exception on one leaf ends the loop, so leaves after it are not added.
                    int q = ntn.Text.LastIndexOf('_');
                    int chanNum = short.Parse(ntn.Text.Substring(q + 1)) - 1;

                    string[] nameParts = ntn.Text.Split(new char[] { '.' });
                    int i4 = nameParts[1].IndexOf('_');
                    string channelType = nameParts[1].Substring(0, i4);
                    AddItemToChannelRequire(modbusIndex, ntn.Text, chanNum, channelType);
                }
            }
        }

		#endregion
		#endregion
	}
}
