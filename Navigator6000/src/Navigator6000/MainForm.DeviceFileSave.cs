/*
 * Lets the user pick items from a tree view, and writes the configured servers to a device file.
 * The mouse and menu handlers on itemTV select the node under the cursor and pass add requests on
 * to addItemBtn_Click. AddItemToChannelRequire marks one field of a Modbus channel as required and
 * stores its tag name. saveDeviceFileBtn_Click asks for a .dev path and, depending on the static
 * m_ClientUsed, either writes the OPC servers itself or hands its open writer to
 * SaveModebusDeviceToFile; it closes HeadTag after either branch. Servers are found by parsing
 * each root node's text in serverTV and matching it against the static server arrays. The saved
 * file name is then added to filesComboBox and selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Navigator6000
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Marks one field of channel chanNum on Modbus server modbusIndex as needed, and writes
		/// the same tagname into both its _tagName and its _alliance members. These are the same
		/// fields that SaveModebusDeviceToFile later writes out as the &lt;x_needed&gt;,
		/// &lt;x_tagName&gt; and &lt;x_alliance&gt; elements. For example, item "Low" with tagname
		/// "T1" sets low_needed = true, low_tagName = "T1" and low_alliance = "T1". Both indexes
		/// are used unchecked, so an out-of-range server or channel throws
		/// IndexOutOfRangeException.
		/// </summary>
		private void AddItemToChannelRequire(int modbusIndex, string tagname, int chanNum, string item)
		{
			// The match is exact and case-sensitive. An item string outside these sixteen names,
			// such as "low" or "Alarm6Type", matches no case and leaves the channel unchanged
			// without any error.
			switch (item)
			{
				case "Value":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].value_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].value_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].value_alliance = tagname;
					break;
				case "Status":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].status_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].status_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].status_alliance = tagname;
					break;
				case "Low":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].low_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].low_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].low_alliance = tagname;
					break;
				case "Mid":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].mid_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].mid_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].mid_alliance = tagname;
					break;
				case "High":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].high_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].high_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].high_alliance = tagname;
					break;
				case "Alarm1SetPoint":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1SP_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1SP_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1SP_alliance = tagname;
					break;
				case "Alarm2SetPoint":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2SP_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2SP_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2SP_alliance = tagname;
					break;
				case "Alarm3SetPoint":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3SP_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3SP_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3SP_alliance = tagname;
					break;
				case "Alarm4SetPoint":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4SP_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4SP_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4SP_alliance = tagname;
					break;
				case "Alarm5SetPoint":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5SP_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5SP_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5SP_alliance = tagname;
					break;
				case "Alarm1Type":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1Type_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1Type_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm1Type_alliance = tagname;
					break;
				case "Alarm2Type":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2Type_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2Type_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm2Type_alliance = tagname;
					break;
				case "Alarm3Type":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3Type_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3Type_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm3Type_alliance = tagname;
					break;
				case "Alarm4Type":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4Type_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4Type_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm4Type_alliance = tagname;
					break;
				case "Alarm5Type":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5Type_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5Type_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].alarm5Type_alliance = tagname;
					break;
				case "EngUnit":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].engUnit_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].engUnit_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].engUnit_alliance = tagname;
					break;
				case "PointTag":
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].pointTag_needed = true;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].pointTag_tagName = tagname;
					MainForm.m_ModbusDeviceMgrServer[modbusIndex].channels[chanNum].pointTag_alliance = tagname;
					break;
			}
		}
		
		/// <summary>
		/// Selects whatever node lies under the pointer on any button press, so a right click also
		/// moves the selection. The add button is enabled even when GetNodeAt finds no node and the
		/// selection becomes null.
		/// </summary>
		private void itemTV_MouseDown(object sender, MouseEventArgs e)
		{
			this.itemTV.SelectedNode = this.itemTV.GetNodeAt(e.X, e.Y);
			this.addItemBtn.Enabled = true;
		}
		
		/// <summary>
		/// The null check stops a double click on empty space from starting an add with nothing
		/// selected. The event arguments are passed through unchanged.
		/// </summary>
		private void itemTV_DoubleClick(object sender, EventArgs e)
		{
			if (this.itemTV.SelectedNode != null)
			{
				addItemBtn_Click(sender, e);
			}
		}
		
		/// <summary>
		/// Rebuilds the context menu on every mouse release, so the menu always matches the node
		/// that was just released over.
		/// </summary>
		private void itemTV_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// The delete button is disabled on every release here. Nothing in this handler
				// enables it again.
				this.deleteItemBtn.Enabled = false;
				// Clearing discards the previous menu items along with the Click handlers attached
				// to them. Because of this, the loop below never attaches a second handler to an
				// item that already has one.
				this.itemContextMenu.MenuItems.Clear();
				this.itemTV.SelectedNode = this.itemTV.GetNodeAt(e.X, e.Y);
				// A release over empty space leaves the selection null and returns before any menu
				// is built or shown.
				if (this.itemTV.SelectedNode == null)
				{
					return;
				}
				// Menu entries are only added for the right button. After another button the menu
				// was just cleared, so the Show call below opens it with no entries.
				if (e.Button == MouseButtons.Right)
				{
					// A node without a parent is a root node, and it gets the "Add All" entry. A
					// child node gets "Add". Exactly one entry is added either way.
					if (this.itemTV.SelectedNode.Parent == null)
					{
						this.itemContextMenu.MenuItems.Add("Add All");
					}
					else
					{
						this.itemContextMenu.MenuItems.Add("Add");
					}
					// Each freshly created item gets one Click handler. Both "Add All" and "Add"
					// route to the same method.
					for (int i = 0; i < this.itemContextMenu.MenuItems.Count; i++)
					{
						this.itemContextMenu.MenuItems[i].Click += new EventHandler(this.itemContextMenuItem_Click);
					}
				}
				// The menu is placed at the release point in itemTV's client coordinates. Any
				// exception while building or showing it is swallowed by the empty catch, so the
				// user sees nothing.
				this.itemContextMenu.Show(this.itemTV, new Point(e.X, e.Y));
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Runs the add button's handler with the menu item as sender. The node selected in
		/// itemTV_MouseUp is still selected when this runs.
		/// </summary>
		private void itemContextMenuItem_Click(object Sender, EventArgs e)
		{
			this.addItemBtn_Click(Sender, e);
		}
		
		/// <summary>
		/// Saves every root node of serverTV to a user-chosen .dev file. The file's contents come
		/// from the OPC branch or the Modbus branch, chosen by m_ClientUsed. On success, the file's
		/// name is added to filesComboBox if it is new, and then selected.
		/// </summary>
		private void saveDeviceFileBtn_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Save File";
			// The filter's label says XML, but only the *.dev pattern is offered in the dialog.
			saveFileDialog.Filter = "XML files (*.dev)|*.dev";
			saveFileDialog.InitialDirectory = MainForm.AppPath;
			// text3 collects one chunk of output at a time. Each chunk is written as soon as one
			// server element is complete, so the whole document is never held in memory.
			string text3 = "";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				StreamWriter streamWriter = null;
				try
				{
					// The second argument false opens the file for overwrite, so any existing file
					// at that path is replaced, not appended to.
					streamWriter = new StreamWriter(saveFileDialog.FileName, false);
					if (MainForm.m_ClientUsed == "NORDY")
					{
						string text = "";
						string text2 = "";
						// The OPC branch writes its own XML declaration, root element and type
						// here. The Modbus branch gets the same prefix from
						// SaveModebusDeviceToFile, which also adds a Connection element.
						text3 = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
						text3 += "<HeadTag>";
						text3 += "<Type>ServerFile</Type>";
						text3 += "<Servers>";
						streamWriter.Write(text3);
						for (int i = 0; i < this.serverTV.Nodes.Count; i++)
						{
							text3 = "";
							string text4 = this.serverTV.Nodes[i].Text;
							// Node text is read as "appID [Description]". For "Srv.1 [Main]", '['
							// is at index 6 and ']' is at index 11. So text = Substring(0, 5) =
							// "Srv.1", which drops the space before the bracket. text2 =
							// Substring(7, 11 - 1 - 6 = 4) = "Main".
							int num = text4.IndexOf('[');
							// When a node has no '[', text and text2 keep the values from the
							// previous node, or stay empty on the first node, and the lookup below
							// uses those.
							if (num != -1)
							{
								text = text4.Substring(0, num - 1);
								text2 = text4.Substring(num + 1, text4.LastIndexOf(']') - 1 - num);
							}
							int j;
							// This is a linear search for the OPC server whose appID and
							// Description both match. If nothing matches, j ends at
							// OpcServers.Length. The next index then throws, and the catch block
							// reports it in a message box after whatever was already written.
							for (j = 0; j < MainForm.OpcServers.Length; j++)
							{
								if (MainForm.OpcServers[j].appID == text && MainForm.OpcServers[j].Description == text2)
								{
									break;
								}
							}
							text3 += "<S_erver>";
							text3 += "<Path>";
							text3 = text3 + MainForm.OpcServers[j].Path + "</Path>";
							text3 = text3 + "<appID>" + MainForm.OpcServers[j].appID + "</appID>";
							// Description, TagName and Alliance pass through
							// SecurityElement.Escape, which replaces <, >, &, quotes and
							// apostrophes with entities so the text cannot break the markup.
							text3 = text3 + "<Description>" + System.Security.SecurityElement.Escape(MainForm.OpcServers[j].Description) + "</Description>";
							text3 = text3 + "<ServerID>" + MainForm.OpcServers[j].ServerID.ToString() + "</ServerID>";
							text3 = text3 + "<UpdateRate>" + MainForm.OpcServers[j].UpdateRate.ToString() + "</UpdateRate>";
							text3 += "<OPC_Items>";
							// Only OPC items with a non-empty TagName are written. Items with an
							// empty tag are left out of the file entirely.
							for (int k = 0; k < MainForm.OpcServers[j].OpcItem.Length; k++)
							{
								if (!(MainForm.OpcServers[j].OpcItem[k].TagName == ""))
								{
									text3 += "<Itm>";
									text3 = text3 + "<TagName>" + System.Security.SecurityElement.Escape(MainForm.OpcServers[j].OpcItem[k].TagName) + "</TagName>";
									text3 = text3 + "<Alliance>" + System.Security.SecurityElement.Escape(MainForm.OpcServers[j].OpcItem[k].Alliance) + "</Alliance>";
									text3 = text3 + "<Enabled>" + MainForm.OpcServers[j].OpcItem[k].Enabled + "</Enabled>";
									// A null Value is written as the literal text "null", so a
									// reader cannot tell it apart from a string value "null".
									if (MainForm.OpcServers[j].OpcItem[k].Value == null)
									{
										text3 += "<Value>null</Value>";
									}
									else
									{
										text3 = text3 + "<Value>" + MainForm.OpcServers[j].OpcItem[k].Value.ToString() + "</Value>";
									}
									text3 = text3 + "<vt>" + MainForm.OpcServers[j].OpcItem[k].vt + "</vt>";
									text3 = text3 + "<ServerHandle>" + MainForm.OpcServers[j].OpcItem[k].ServerHandle + "</ServerHandle>";
									text3 = text3 + "<ClientHandle>" + MainForm.OpcServers[j].OpcItem[k].ClientHandle + "</ClientHandle>";
									// ToLongTimeString keeps only the time of day, in the current
									// culture's format. The date part of the timestamp is not
									// saved.
									text3 = text3 + "<TimeStamp>" + MainForm.OpcServers[j].OpcItem[k].TimeStamp.ToLongTimeString() + "</TimeStamp>";
									text3 = text3 + "<IsActive>" + MainForm.OpcServers[j].OpcItem[k].IsActive + "</IsActive>";
									text3 += "<OPC_ChildItems>";
									// Each child entry is cast to OPC_ChildItem.ChildItm. An entry
									// of any other type throws InvalidCastException, which ends
									// the save through the catch block.
									for (int l = 0; l < MainForm.OpcServers[j].OpcItem[k].ChildrenItems.Count; l++)
									{
										text3 += "<ChildItm>";
										text3 = text3 + "<TagName>" + System.Security.SecurityElement.Escape(((OPC_ChildItem.ChildItm)MainForm.OpcServers[j].OpcItem[k].ChildrenItems[l]).TagName) + "</TagName>";
										text3 = text3 + "<Alliance>" + System.Security.SecurityElement.Escape(((OPC_ChildItem.ChildItm)MainForm.OpcServers[j].OpcItem[k].ChildrenItems[l]).Alliance) + "</Alliance>";
										if (((OPC_ChildItem.ChildItm)MainForm.OpcServers[j].OpcItem[k].ChildrenItems[l]).Value == null)
										{
											text3 += "<Value>null</Value>";
										}
										else
										{
											text3 = text3 + "<Value>" + ((OPC_ChildItem.ChildItm)MainForm.OpcServers[j].OpcItem[k].ChildrenItems[l]).Value.ToString() + "</Value>";
										}
										text3 = text3 + "<vvt>" + ((OPC_ChildItem.ChildItm)MainForm.OpcServers[j].OpcItem[k].ChildrenItems[l]).vvt.ToString() + "</vvt>";
										text3 += "</ChildItm>";
									}
									text3 += "</OPC_ChildItems>";
									text3 += "</Itm>";
								}
							}
							text3 += "</OPC_Items>";
							text3 += "</S_erver>";
							// One server element is written per tree node, in the order of
							// serverTV's nodes.
							streamWriter.Write(text3);
						}
						text3 = "</Servers>";
						streamWriter.Write(text3);
					}
					else if (MainForm.m_ClientUsed == "MODBUS")
					{
						// This branch writes the declaration, HeadTag, the server list and
						// </Servers>. It leaves HeadTag open for the line after the if/else to
						// close.
						this.SaveModebusDeviceToFile(streamWriter, "ServerFile");
					}
					// The root is closed after both branches, so SaveModebusDeviceToFile must not
					// write </HeadTag> itself.
					text3 = "</HeadTag>";
					streamWriter.Write(text3);
					// The writer is closed before the combo box is updated, so the file is
					// complete even if that update fails.
					streamWriter.Close();
					// This is the file name without its folder.
					string text5 = Path.GetFileName(saveFileDialog.FileName);
					int fileIndex;
					// This looks for the bare file name by exact string comparison. Files with the
					// same name in different folders count as one entry.
					for (fileIndex = 0; fileIndex < this.filesComboBox.Items.Count; fileIndex++)
					{
						if (this.filesComboBox.Items[fileIndex].ToString() == text5)
						{
							break;
						}
					}
					// If the loop ran to the end without a match, fileIndex equals Count and the
					// name is added. A name that is already listed is not added again.
					if (fileIndex == this.filesComboBox.Items.Count)
					{
						this.filesComboBox.Items.Add(text5);
					}
					// Selecting the item may raise the combo box's selection-change event.
					this.filesComboBox.SelectedItem = text5;
				}
				catch (Exception ex)
				{
					// The writer is null only if opening the file failed. Otherwise it is closed
					// here so the file handle is released before the error is shown.
					if (streamWriter != null)
					{
						streamWriter.Close();
					}
					MessageBox.Show(ex.Message, "Save File", MessageBoxButtons.OK,
								MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			// The dialog is disposed on every path, including Cancel and after an error has been
			// shown.
			saveFileDialog.Dispose();
		}
		
		/// <summary>
		/// Writes the XML declaration, an open HeadTag containing the given fileType and a
		/// Connection of MODBUS, and then the Servers element through to its closing tag. The
		/// caller owns the writer, and must close HeadTag and the stream afterwards.
		/// </summary>
		private void SaveModebusDeviceToFile(StreamWriter swriter, string fileType)
		{
			string text = "";
			string text2 = "";
			string text3 = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
			text3 += "<HeadTag>";
			text3 = text3 + "<Type>" + fileType + "</Type>";
			text3 += "<Connection>MODBUS</Connection>";
			text3 += "<Servers>";
			swriter.Write(text3);
			for (int i = 0; i < this.serverTV.Nodes.Count; i++)
			{
				text3 = "";
				string text4 = this.serverTV.Nodes[i].Text;
				// This uses the same "IP [Description]" parsing as the OPC branch: the text before
				// " [" is taken as the IP, and the text between '[' and the last ']' as the
				// description.
				int num = text4.IndexOf('[');
				if (num != -1)
				{
					text = text4.Substring(0, num - 1);
					text2 = text4.Substring(num + 1, text4.LastIndexOf(']') - 1 - num);
				}
				int j;
				for (j = 0; j < MainForm.m_ModbusDeviceMgrServer.Length; j++)
				{
					// A server matches only if its IP and Description are both equal and
					// IsDeviceManager is true. If no entry matches, j equals the array length and
					// the indexing below throws to the caller.
					if (MainForm.m_ModbusDeviceMgrServer[j].IP == text && MainForm.m_ModbusDeviceMgrServer[j].Description == text2 && MainForm.m_ModbusDeviceMgrServer[j].IsDeviceManager)
					{
						break;
					}
				}
				text3 += "<S_erver>";
				text3 += "<IP>";
				text3 = text3 + MainForm.m_ModbusDeviceMgrServer[j].IP + "</IP>";
				text3 = text3 + "<Description>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].Description) + "</Description>";
				text3 = text3 + "<UpdateRate>" + MainForm.m_ModbusDeviceMgrServer[j].UpdateRate.ToString() + "</UpdateRate>";
				text3 += "<Channels>";
				// Every channel is written, including channels where no field was marked needed.
				// Each channel gets sixteen groups of value, _needed, _tagName and _alliance.
				for (int k = 0; k < MainForm.m_ModbusDeviceMgrServer[j].channels.Length; k++)
				{
					text3 += "<Channel>";
					// Element names are matched exactly when read. "Value" and "Value_needed" are
					// capitalised, while the other fields, including value_tagName, are lowercase.
					text3 = text3 + "<Value>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].value.ToString() + "</Value>";
					// Booleans go through bool.ToString, so they appear as "True" or "False".
					text3 = text3 + "<Value_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].value_needed.ToString() + "</Value_needed>";
					// Only the _alliance fields are escaped. The _tagName fields are written
					// exactly as they were stored by AddItemToChannelRequire.
					text3 = text3 + "<value_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].value_tagName + "</value_tagName>";
					text3 = text3 + "<value_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].value_alliance) + "</value_alliance>";
					text3 = text3 + "<status>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].status.ToString() + "</status>";
					text3 = text3 + "<status_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].status_needed.ToString() + "</status_needed>";
					text3 = text3 + "<status_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].status_tagName + "</status_tagName>";
					text3 = text3 + "<status_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].status_alliance) + "</status_alliance>";
					text3 = text3 + "<low>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].low.ToString() + "</low>";
					text3 = text3 + "<low_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].low_needed.ToString() + "</low_needed>";
					text3 = text3 + "<low_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].low_tagName + "</low_tagName>";
					text3 = text3 + "<low_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].low_alliance) + "</low_alliance>";
					text3 = text3 + "<mid>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].mid.ToString() + "</mid>";
					text3 = text3 + "<mid_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].mid_needed.ToString() + "</mid_needed>";
					text3 = text3 + "<mid_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].mid_tagName + "</mid_tagName>";
					text3 = text3 + "<mid_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].mid_alliance) + "</mid_alliance>";
					text3 = text3 + "<high>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].high.ToString() + "</high>";
					text3 = text3 + "<high_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].high_needed.ToString() + "</high_needed>";
					text3 = text3 + "<high_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].high_tagName + "</high_tagName>";
					text3 = text3 + "<high_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].high_alliance) + "</high_alliance>";
					text3 = text3 + "<alarm1SP>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1SP.ToString() + "</alarm1SP>";
					text3 = text3 + "<alarm1SP_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1SP_needed.ToString() + "</alarm1SP_needed>";
					text3 = text3 + "<alarm1SP_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1SP_tagName + "</alarm1SP_tagName>";
					text3 = text3 + "<alarm1SP_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1SP_alliance) + "</alarm1SP_alliance>";
					text3 = text3 + "<alarm2SP>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2SP.ToString() + "</alarm2SP>";
					text3 = text3 + "<alarm2SP_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2SP_needed.ToString() + "</alarm2SP_needed>";
					text3 = text3 + "<alarm2SP_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2SP_tagName + "</alarm2SP_tagName>";
					text3 = text3 + "<alarm2SP_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2SP_alliance) + "</alarm2SP_alliance>";
					text3 = text3 + "<alarm3SP>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3SP.ToString() + "</alarm3SP>";
					text3 = text3 + "<alarm3SP_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3SP_needed.ToString() + "</alarm3SP_needed>";
					text3 = text3 + "<alarm3SP_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3SP_tagName + "</alarm3SP_tagName>";
					text3 = text3 + "<alarm3SP_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3SP_alliance) + "</alarm3SP_alliance>";
					text3 = text3 + "<alarm4SP>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4SP.ToString() + "</alarm4SP>";
					text3 = text3 + "<alarm4SP_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4SP_needed.ToString() + "</alarm4SP_needed>";
					text3 = text3 + "<alarm4SP_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4SP_tagName + "</alarm4SP_tagName>";
					text3 = text3 + "<alarm4SP_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4SP_alliance) + "</alarm4SP_alliance>";
					text3 = text3 + "<alarm5SP>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5SP.ToString() + "</alarm5SP>";
					text3 = text3 + "<alarm5SP_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5SP_needed.ToString() + "</alarm5SP_needed>";
					text3 = text3 + "<alarm5SP_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5SP_tagName + "</alarm5SP_tagName>";
					text3 = text3 + "<alarm5SP_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5SP_alliance) + "</alarm5SP_alliance>";
					text3 = text3 + "<alarm1Type>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1Type.ToString() + "</alarm1Type>";
					text3 = text3 + "<alarm1Type_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1Type_needed.ToString() + "</alarm1Type_needed>";
					text3 = text3 + "<alarm1Type_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1Type_tagName + "</alarm1Type_tagName>";
					text3 = text3 + "<alarm1Type_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm1Type_alliance) + "</alarm1Type_alliance>";
					text3 = text3 + "<alarm2Type>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2Type.ToString() + "</alarm2Type>";
					text3 = text3 + "<alarm2Type_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2Type_needed.ToString() + "</alarm2Type_needed>";
					text3 = text3 + "<alarm2Type_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2Type_tagName + "</alarm2Type_tagName>";
					text3 = text3 + "<alarm2Type_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm2Type_alliance) + "</alarm2Type_alliance>";
					text3 = text3 + "<alarm3Type>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3Type.ToString() + "</alarm3Type>";
					text3 = text3 + "<alarm3Type_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3Type_needed.ToString() + "</alarm3Type_needed>";
					text3 = text3 + "<alarm3Type_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3Type_tagName + "</alarm3Type_tagName>";
					text3 = text3 + "<alarm3Type_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm3Type_alliance) + "</alarm3Type_alliance>";
					text3 = text3 + "<alarm4Type>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4Type.ToString() + "</alarm4Type>";
					text3 = text3 + "<alarm4Type_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4Type_needed.ToString() + "</alarm4Type_needed>";
					text3 = text3 + "<alarm4Type_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4Type_tagName + "</alarm4Type_tagName>";
					text3 = text3 + "<alarm4Type_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm4Type_alliance) + "</alarm4Type_alliance>";
					text3 = text3 + "<alarm5Type>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5Type.ToString() + "</alarm5Type>";
					text3 = text3 + "<alarm5Type_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5Type_needed.ToString() + "</alarm5Type_needed>";
					text3 = text3 + "<alarm5Type_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5Type_tagName + "</alarm5Type_tagName>";
					text3 = text3 + "<alarm5Type_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].alarm5Type_alliance) + "</alarm5Type_alliance>";
					text3 = text3 + "<engUnit>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].engUnit.ToString() + "</engUnit>";
					text3 = text3 + "<engUnit_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].engUnit_needed.ToString() + "</engUnit_needed>";
					text3 = text3 + "<engUnit_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].engUnit_tagName + "</engUnit_tagName>";
					text3 = text3 + "<engUnit_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].engUnit_alliance) + "</engUnit_alliance>";
					// pointTag is the last group, matching the last case in
					// AddItemToChannelRequire, so the two lists of sixteen fields stay in the same
					// order.
					text3 = text3 + "<pointTag>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].pointTag.ToString() + "</pointTag>";
					text3 = text3 + "<pointTag_needed>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].pointTag_needed.ToString() + "</pointTag_needed>";
					text3 = text3 + "<pointTag_tagName>" + MainForm.m_ModbusDeviceMgrServer[j].channels[k].pointTag_tagName + "</pointTag_tagName>";
					text3 = text3 + "<pointTag_alliance>" + System.Security.SecurityElement.Escape(MainForm.m_ModbusDeviceMgrServer[j].channels[k].pointTag_alliance) + "</pointTag_alliance>";
					text3 += "</Channel>";
				}
				text3 += "</Channels>";
				text3 += "</S_erver>";
				// Each server element is written as soon as it is built, in the order of
				// serverTV's nodes.
				swriter.Write(text3);
			}
			// Only Servers is closed here. saveDeviceFileBtn_Click writes </HeadTag> after this
			// method returns.
			text3 = "</Servers>";
			swriter.Write(text3);
		}
	}
}
