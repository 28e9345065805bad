/*
 * Loads per-channel Modbus settings from XML into an in-memory server array, and switches the form
 * between editing and running from the Run/Stop button. ReadModbusItemFromFile walks the channel
 * nodes in step with the channel indices. It fills each property group from four fixed child
 * positions and can list enabled properties under the newest tree node. runBtn_Click chooses its
 * path from the button's text. On Run it builds stacked grids, sizes the scrolling panel, starts
 * devices and timers, and locks trend zoom; on Stop it undoes this. Both paths branch on
 * m_ClientUsed, scan the first 50 server slots, and track which Modbus modes a slot is in through
 * RunningType bit flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;


namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Other Functions

        /// <summary>
        /// Fills channel j of modbusServer[i] from the j-th node of itemsList, so node order must
        /// match channel order, and a list with more nodes than the channels array throws on
        /// indexing. Each node is read as seventeen groups of four children, group k at children 4k
        /// to 4k+3: value, needed flag, tag name, alliance text. The groups are, in order, value,
        /// status, low, mid, high, alarm 1–5 set points, alarm 1–5 types, engineering unit and
        /// point tag, so children 0 to 67 are used.
        /// </summary>
        private void ReadModbusItemFromFile(NavigatorStructClass.S_ModbusServre[] modbusServer, XmlNodeList itemsList, int i, bool addToTV)
        {
            // j counts channels alongside the foreach and is advanced once, after all seventeen
            // groups of a node are handled.
            int j = 0;
            // read channel properties from file and add to OPC server temp.
            foreach (XmlNode chanNode in itemsList)
            {
               // value
               if (modbusServer[i].channels[j].value_needed == false)
               {
                      // A group is read only while its needed flag is still false; a property
                      // already marked needed keeps its value, tag name and alliance, so a second
                      // read cannot overwrite it. Convert.ToSingle parses with the current culture
                      // and throws on empty or non-numeric text, and ChildNodes.Item returns null
                      // for a missing child, which makes the InnerText access throw.
                      modbusServer[i].channels[j].value = Convert.ToSingle(chanNode.ChildNodes.Item(0).InnerText);
                  
                      // Only the exact text "True" sets the flag; "true", "1" or an empty element
                      // leave it false, and the tag name and alliance are stored either way.
                      // Example: children "12.5", "True", "T1", "Flow" give value 12.5,
                      // value_needed true, tag name "T1" and alliance "Flow".
                      if (chanNode.ChildNodes.Item(1).InnerText == "True")
                         modbusServer[i].channels[j].value_needed = true;
                      else
                         modbusServer[i].channels[j].value_needed = false;
                      modbusServer[i].channels[j].value_tagName = chanNode.ChildNodes.Item(2).InnerText;
                      modbusServer[i].channels[j].value_alliance = chanNode.ChildNodes.Item(3).InnerText;
               }

               // The tree entry is added whenever the flag ends up true, including when it was
               // already true before this call. It goes under the last top-level node of serverTV,
               // so the caller must add this server's node first; with an empty tree and a needed
               // property, Nodes[-1] throws. A channel with only value and high needed adds two
               // children, in group order: value alliance, then high alliance.
               if (addToTV == true && modbusServer[i].channels[j].value_needed == true)	                               
                         serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].value_alliance);

               // status
               if (modbusServer[i].channels[j].status_needed == false)
               {
                   // Status is parsed as UInt16, so "-1" or text above 65535 throws
                   // OverflowException and "3.5" throws FormatException.
                   modbusServer[i].channels[j].status = Convert.ToUInt16(chanNode.ChildNodes.Item(4).InnerText);

                   if (chanNode.ChildNodes.Item(5).InnerText == "True")
                       modbusServer[i].channels[j].status_needed = true;
                   else
                       modbusServer[i].channels[j].status_needed = false;
                   modbusServer[i].channels[j].status_tagName = chanNode.ChildNodes.Item(6).InnerText;
                   modbusServer[i].channels[j].status_alliance = chanNode.ChildNodes.Item(7).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].status_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].status_alliance);

               // Low
               if (modbusServer[i].channels[j].low_needed == false)
               {
                   // Low, mid and high repeat the value pattern at children 8–11, 12–15 and 16–19,
                   // all parsed as single-precision numbers.
                   modbusServer[i].channels[j].low = Convert.ToSingle(chanNode.ChildNodes.Item(8).InnerText);

                   if (chanNode.ChildNodes.Item(9).InnerText == "True")
                       modbusServer[i].channels[j].low_needed = true;
                   else
                       modbusServer[i].channels[j].low_needed = false;
                   modbusServer[i].channels[j].low_tagName = chanNode.ChildNodes.Item(10).InnerText;
                   modbusServer[i].channels[j].low_alliance = chanNode.ChildNodes.Item(11).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].low_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].low_alliance);

               // Mid
               if (modbusServer[i].channels[j].mid_needed == false)
               {
                   modbusServer[i].channels[j].mid = Convert.ToSingle(chanNode.ChildNodes.Item(12).InnerText);

                   if (chanNode.ChildNodes.Item(13).InnerText == "True")
                       modbusServer[i].channels[j].mid_needed = true;
                   else
                       modbusServer[i].channels[j].mid_needed = false;
                   modbusServer[i].channels[j].mid_tagName = chanNode.ChildNodes.Item(14).InnerText;
                   modbusServer[i].channels[j].mid_alliance = chanNode.ChildNodes.Item(15).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].mid_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].mid_alliance);

               // High
               if (modbusServer[i].channels[j].high_needed == false)
               {
                   modbusServer[i].channels[j].high = Convert.ToSingle(chanNode.ChildNodes.Item(16).InnerText);

                   if (chanNode.ChildNodes.Item(17).InnerText == "True")
                       modbusServer[i].channels[j].high_needed = true;
                   else
                       modbusServer[i].channels[j].high_needed = false;
                   modbusServer[i].channels[j].high_tagName = chanNode.ChildNodes.Item(18).InnerText;
                   modbusServer[i].channels[j].high_alliance = chanNode.ChildNodes.Item(19).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].high_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].high_alliance);

               // Alarm1sp
               if (modbusServer[i].channels[j].alarm1SP_needed == false)
               {
                   // The five alarm set points take children 20–39, four per alarm, parsed like
                   // value.
                   modbusServer[i].channels[j].alarm1SP = Convert.ToSingle(chanNode.ChildNodes.Item(20).InnerText);

                   if (chanNode.ChildNodes.Item(21).InnerText == "True")
                       modbusServer[i].channels[j].alarm1SP_needed = true;
                   else
                       modbusServer[i].channels[j].alarm1SP_needed = false;
                   modbusServer[i].channels[j].alarm1SP_tagName = chanNode.ChildNodes.Item(22).InnerText;
                   modbusServer[i].channels[j].alarm1SP_alliance = chanNode.ChildNodes.Item(23).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm1SP_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm1SP_alliance);

               // Alarm2sp
               if (modbusServer[i].channels[j].alarm2SP_needed == false)
               {
                   modbusServer[i].channels[j].alarm2SP = Convert.ToSingle(chanNode.ChildNodes.Item(24).InnerText);

                   // The child index for this flag is the value of MainForm.Max_RecordDataChart
                   // rather than a literal, so changing that constant changes which child sets
                   // alarm2SP_needed.
                   if (chanNode.ChildNodes.Item(MainForm.Max_RecordDataChart).InnerText == "True")
                       modbusServer[i].channels[j].alarm2SP_needed = true;
                   else
                       modbusServer[i].channels[j].alarm2SP_needed = false;
                   modbusServer[i].channels[j].alarm2SP_tagName = chanNode.ChildNodes.Item(26).InnerText;
                   modbusServer[i].channels[j].alarm2SP_alliance = chanNode.ChildNodes.Item(27).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm2SP_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm2SP_alliance);

               // Alarm3sp
               if (modbusServer[i].channels[j].alarm3SP_needed == false)
               {
                   modbusServer[i].channels[j].alarm3SP = Convert.ToSingle(chanNode.ChildNodes.Item(28).InnerText);

                   if (chanNode.ChildNodes.Item(29).InnerText == "True")
                       modbusServer[i].channels[j].alarm3SP_needed = true;
                   else
                       modbusServer[i].channels[j].alarm3SP_needed = false;
                   modbusServer[i].channels[j].alarm3SP_tagName = chanNode.ChildNodes.Item(30).InnerText;
                   modbusServer[i].channels[j].alarm3SP_alliance = chanNode.ChildNodes.Item(31).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm3SP_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm3SP_alliance);

               // Alarm4sp
               if (modbusServer[i].channels[j].alarm4SP_needed == false)
               {
                   modbusServer[i].channels[j].alarm4SP = Convert.ToSingle(chanNode.ChildNodes.Item(32).InnerText);

                   if (chanNode.ChildNodes.Item(33).InnerText == "True")
                       modbusServer[i].channels[j].alarm4SP_needed = true;
                   else
                       modbusServer[i].channels[j].alarm4SP_needed = false;
                   modbusServer[i].channels[j].alarm4SP_tagName = chanNode.ChildNodes.Item(34).InnerText;
                   modbusServer[i].channels[j].alarm4SP_alliance = chanNode.ChildNodes.Item(35).InnerText;
               }
               
               if (addToTV == true && modbusServer[i].channels[j].alarm4SP_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm4SP_alliance);

               // Alarm5sp
               if (modbusServer[i].channels[j].alarm5SP_needed == false)
               {
                   modbusServer[i].channels[j].alarm5SP = Convert.ToSingle(chanNode.ChildNodes.Item(36).InnerText);

                   if (chanNode.ChildNodes.Item(37).InnerText == "True")
                       modbusServer[i].channels[j].alarm5SP_needed = true;
                   else
                       modbusServer[i].channels[j].alarm5SP_needed = false;
                   modbusServer[i].channels[j].alarm5SP_tagName = chanNode.ChildNodes.Item(38).InnerText;
                   modbusServer[i].channels[j].alarm5SP_alliance = chanNode.ChildNodes.Item(39).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm5SP_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm5SP_alliance);

               // Alarm1Type
               if (modbusServer[i].channels[j].alarm1Type_needed == false)
               {
                   // The five alarm types take children 40–59 and are parsed as UInt16, with the
                   // same range rules as status.
                   modbusServer[i].channels[j].alarm1Type = Convert.ToUInt16(chanNode.ChildNodes.Item(40).InnerText);

                   if (chanNode.ChildNodes.Item(41).InnerText == "True")
                       modbusServer[i].channels[j].alarm1Type_needed = true;
                   else
                       modbusServer[i].channels[j].alarm1Type_needed = false;
                   modbusServer[i].channels[j].alarm1Type_tagName = chanNode.ChildNodes.Item(42).InnerText;
                   modbusServer[i].channels[j].alarm1Type_alliance = chanNode.ChildNodes.Item(43).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm1Type_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm1Type_alliance);

               // Alarm2Type
               if (modbusServer[i].channels[j].alarm2Type_needed == false)
               {
                   modbusServer[i].channels[j].alarm2Type = Convert.ToUInt16(chanNode.ChildNodes.Item(44).InnerText);

                   if (chanNode.ChildNodes.Item(45).InnerText == "True")
                       modbusServer[i].channels[j].alarm2Type_needed = true;
                   else
                       modbusServer[i].channels[j].alarm2Type_needed = false;
                   modbusServer[i].channels[j].alarm2Type_tagName = chanNode.ChildNodes.Item(46).InnerText;
                   modbusServer[i].channels[j].alarm2Type_alliance = chanNode.ChildNodes.Item(47).InnerText;
               }
               
               if (addToTV == true && modbusServer[i].channels[j].alarm2Type_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm2Type_alliance);

               // Alarm3Type
               if (modbusServer[i].channels[j].alarm3Type_needed == false)
               {
                   modbusServer[i].channels[j].alarm3Type = Convert.ToUInt16(chanNode.ChildNodes.Item(48).InnerText);

                   if (chanNode.ChildNodes.Item(49).InnerText == "True")
                       modbusServer[i].channels[j].alarm3Type_needed = true;
                   else
                       modbusServer[i].channels[j].alarm3Type_needed = false;
                   modbusServer[i].channels[j].alarm3Type_tagName = chanNode.ChildNodes.Item(50).InnerText;
                   modbusServer[i].channels[j].alarm3Type_alliance = chanNode.ChildNodes.Item(51).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm3Type_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm3Type_alliance);

               // Alarm4Type
               if (modbusServer[i].channels[j].alarm4Type_needed == false)
               {
                   modbusServer[i].channels[j].alarm4Type = Convert.ToUInt16(chanNode.ChildNodes.Item(52).InnerText);

                   if (chanNode.ChildNodes.Item(53).InnerText == "True")
                       modbusServer[i].channels[j].alarm4Type_needed = true;
                   else
                       modbusServer[i].channels[j].alarm4Type_needed = false;
                   // The tag-name child index here is the value of MainForm.Max_RecordOpcItems, so
                   // this read follows that constant.
                   modbusServer[i].channels[j].alarm4Type_tagName = chanNode.ChildNodes.Item(MainForm.Max_RecordOpcItems).InnerText;
                   modbusServer[i].channels[j].alarm4Type_alliance = chanNode.ChildNodes.Item(55).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm4Type_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm4Type_alliance);

               // Alarm5Type
               if (modbusServer[i].channels[j].alarm5Type_needed == false)
               {
                   modbusServer[i].channels[j].alarm5Type = Convert.ToUInt16(chanNode.ChildNodes.Item(56).InnerText);

                   if (chanNode.ChildNodes.Item(57).InnerText == "True")
                       modbusServer[i].channels[j].alarm5Type_needed = true;
                   else
                       modbusServer[i].channels[j].alarm5Type_needed = false;
                   modbusServer[i].channels[j].alarm5Type_tagName = chanNode.ChildNodes.Item(58).InnerText;
                   modbusServer[i].channels[j].alarm5Type_alliance = chanNode.ChildNodes.Item(59).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].alarm5Type_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].alarm5Type_alliance);

                // ENG_UNIT
               if (modbusServer[i].channels[j].engUnit_needed == false)
               {
                   // Engineering unit and point tag are stored as raw text, so these last two
                   // groups can fail only on a missing child, not on a format error.
                   modbusServer[i].channels[j].engUnit = chanNode.ChildNodes.Item(60).InnerText;

                   if (chanNode.ChildNodes.Item(61).InnerText == "True")
                       modbusServer[i].channels[j].engUnit_needed = true;
                   else
                       modbusServer[i].channels[j].engUnit_needed = false;
                   modbusServer[i].channels[j].engUnit_tagName = chanNode.ChildNodes.Item(62).InnerText;
                   modbusServer[i].channels[j].engUnit_alliance = chanNode.ChildNodes.Item(63).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].engUnit_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].engUnit_alliance);

                // POINT_TAG
               if (modbusServer[i].channels[j].pointTag_needed == false)
               {
                   modbusServer[i].channels[j].pointTag = chanNode.ChildNodes.Item(64).InnerText;

                   if (chanNode.ChildNodes.Item(65).InnerText == "True")
                       modbusServer[i].channels[j].pointTag_needed = true;
                   else
                       modbusServer[i].channels[j].pointTag_needed = false;
                   modbusServer[i].channels[j].pointTag_tagName = chanNode.ChildNodes.Item(66).InnerText;
                   modbusServer[i].channels[j].pointTag_alliance = chanNode.ChildNodes.Item(67).InnerText;
               }

               if (addToTV == true && modbusServer[i].channels[j].pointTag_needed == true)
                   serverTV.Nodes[serverTV.Nodes.Count - 1].Nodes.Add(modbusServer[i].channels[j].pointTag_alliance);

               // Advancing here keeps one channel per XML node, so the k-th node always fills
               // channel k.
               j++; // next channel
            } // end loop channel nodes
        }
		#endregion

		#region run & stop button
		/// <summary>
		/// Picks its path from runBtn.Text: exactly "Run" starts, and any other text runs the stop
		/// path. On Run, grid building sits inside a try, but device start-up, timers and the
		/// button label run after it even if building failed.
		/// </summary>
		private void runBtn_Click(object sender, System.EventArgs e)
		{
			// The emptiness check below reads serverTV after ViewAllServers has run; with no nodes
			// the handler returns before touching the button or cursor.
			ViewAllServers();

			if (serverTV.Nodes.Count == 0)
				return;

			// The button stays disabled and the wait cursor stays on for the whole handler, which
			// can block for seconds; both are restored at the end on either path.
			runBtn.Enabled = false;
			this.Cursor = Cursors.WaitCursor;


			if (runBtn.Text == "Run")
			{
				filesComboBox.Enabled   = false;
				btnAddOpcServer.Enabled = false;
				btnViewAll.Enabled      = false;
				// Clearing removes grids left from an earlier run, and the scroll value and panel
				// origin are reset so the first new grid starts at the top.
				tableTopPanel.Controls.Clear();
				tableVScrollBar.Value = tableVScrollBar.Minimum;
				tableTopPanel.Location = new System.Drawing.Point(0,0);
				addItemBtn.Visible = false;
                deleteItemBtn.Visible = false;
				itemListLabel.Visible = false;
				itemTV.Visible = false;			
				tablebottomPanel.Visible = true;
				tableTopPanel.Visible = true;
				tableVScrollBar.Visible = true;
				// totalheight is the stacked height of the grids added so far. Only the OPC loop
				// adds to it, so for MODBUS it stays 0 here and the panel is later sized to the
				// bottom panel.
				int totalheight = 0;
			
				try
				{
                    if (m_ClientUsed == "NORDY")
                    {
                        // Slots 0–49 are scanned; a ServerID of 255 marks a slot with no server,
                        // and such slots get no grid.
                        for (int i = 0; i < 50; i++)
                        {
                            if (OpcServers[i].ServerID != 255)
                            {
                                int gridwidth = tableTopPanel.Width - 10;
                                int calheight = 0;
                                OpcServers[i].Grid = new OPCDeviceGrid();
                                OpcServers[i].Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                                Graphics g = OpcServers[i].Grid.TableDataGrid().CreateGraphics();
                                // Each grid is placed at the current stack height minus 2, so the
                                // first one sits at y = -2 and each later one overlaps the
                                // previous by two pixels.
                                OpcServers[i].Grid.Location = new Point(2, totalheight - 2);
                                OpcServers[i].Grid.TableDataGrid().CaptionText = OpcServers[i].appID + " [" + OpcServers[i].Description + "]";
                                // calheight estimates the grid's pixel height from text measured
                                // in the grid's font, adding 5 per line for margin: first the
                                // caption, then the header, then rows.
                                calheight = (int)(g.MeasureString(OpcServers[i].Grid.TableDataGrid().CaptionText, OpcServers[i].Grid.TableDataGrid().Font).Height + 5);

                                DataColumn dataColumn = ((DataTable)OpcServers[i].Grid.TableDataGrid().DataSource).Columns[0];
                                DataGridTextBoxColumn tbCol = new DataGridTextBoxColumn();
                                tbCol.TextBox.Enabled = true;
                                tbCol.HeaderText = dataColumn.ColumnName;
                                tbCol.MappingName = dataColumn.ColumnName;

                                // The header text is the first data column's name, and its
                                // measured height is added as the header row.
                                calheight += (int)(g.MeasureString(tbCol.HeaderText, OpcServers[i].Grid.TableDataGrid().Font).Height + 5);
                                DataTable dt = (DataTable)OpcServers[i].Grid.TableDataGrid().DataSource;

                                for (int j = 0; j < OpcServers[i].OpcItem.Length; j++)
                                {
                                    // Items with an empty tag name get no row, and each new row
                                    // starts with blank second and third cells.
                                    if (OpcServers[i].OpcItem[j].TagName != "")
                                    {
                                        DataRow dr = OpcServers[i].Grid.DeviceDataTable.NewRow();
                                        dr[0] = OpcServers[i].OpcItem[j].TagName;
                                        dr[1] = "";
                                        dr[2] = "";
                                        OpcServers[i].Grid.DeviceDataTable.Rows.Add(dr);

                                        // Only the first ten rows add height, capping the
                                        // estimate. Every row is measured with the first row's
                                        // text, so each adds the same amount. Example: caption and
                                        // header 13 px each give 18 + 18; three tags add 54 and
                                        // the extra row after the loop 18, for 108. Fifteen tags
                                        // give 18 + 18 + 180 + 18 = 234.
                                        if (OpcServers[i].Grid.DeviceDataTable.Rows.Count <= 10)
                                            calheight += (int)(g.MeasureString((String)dt.Rows[0][0], OpcServers[i].Grid.TableDataGrid().Font).Height + 5);
                                        // 5 for margin each rows
                                    }
                                }//end loop OpcItem
                                // This reads dt.Rows[0], which exists only if at least one tag
                                // name was non-empty, so it is skipped when the table is empty.
                                if (dt.Rows.Count > 0)
                                    calheight += (int)(g.MeasureString((String)dt.Rows[0][0], OpcServers[i].Grid.TableDataGrid().Font).Height + 5);

                                // The grid is 10 pixels narrower than the panel, and totalheight
                                // grows so the next grid starts below this one.
                                OpcServers[i].Grid.SetSize(gridwidth, calheight);
                                totalheight = totalheight + calheight;

                                tableTopPanel.Controls.Add(OpcServers[i].Grid);
                         }// end if

                    } // end loop server
                    }   // end if client
                    else if (m_ClientUsed == "MODBUS")
                    {
                        // Modbus grids are built by CreateGridForModbus, which does not add to the
                        // local totalheight.
                        CreateGridForModbus();
                    } //end else if

					// check height and set panel
					if (totalheight < tablebottomPanel.Height)
					{
						// When the content is shorter than the visible area, the top panel is
						// stretched to fill it. A lone grid is resized to half that height plus
						// 48; a 400-pixel panel gives a 248-pixel grid. The cast expects that
						// control to be an OPCDeviceGrid, and an InvalidCastException is caught
						// below.
						tableTopPanel.Height = tablebottomPanel.Height;
						if (tableTopPanel.Controls.Count == 1)
						{
							((OPCDeviceGrid) tableTopPanel.Controls[0]).SetSize(tableTopPanel.Width-10,
								(tableTopPanel.Height / 2)+48);
						} //end if
					} // end if
					else
					{
						// When the content is taller, 30 pixels are added below the last grid.
						tableTopPanel.Height = totalheight + 30;
					} //end else                
                                
                    // set scroll bar
					tableVScrollBar.Maximum = tableTopPanel.Height - tablebottomPanel.Height;                
					// Maximum is how far the top panel can scroll past the visible area, and a
					// page is a quarter of it. Example: totalheight 600 and a 400-pixel bottom
					// panel give a 630 top panel, Maximum 230 and LargeChange 57 by integer
					// division. With short content both are 0.
					tableVScrollBar.LargeChange = tableVScrollBar.Maximum / 4;
                    
                  
            
                }//end check
				catch(Exception exception)
				{
					// Any exception during grid building, including one from CreateGridForModbus,
					// only shows this fixed message; its details are dropped and the handler
					// carries on.
					MessageBox.Show("Can not add server to the grid");
				}

				// set button
				if (serverTV.Nodes.Count > 0)
				{
					// The label is set after the catch, because devices are started after a
					// failure too.
					runBtn.Text = "Stop";
					runBtn.BackColor = Color.Red;
                    // The widget's run button mirrors runBtn's label and color in both states.
                    runwidgetbtn.Text = "Stop";
                    runwidgetbtn.BackColor = Color.Red;
                }
// ============================================================= Grid body ends

				
				Application.DoEvents();
				// DoEvents handles pending window messages so the new grids and the Stop label can
				// paint before device start-up below, which may block.
				Thread.Sleep(10);

				// device manager
                if (m_ClientUsed == "NORDY")
                {
                    for (int i = 0; i < 50; i++)
                    {
                        if (OpcServers[i].ServerID != 255)
                        {
                            // Each used OPC slot's retry counter is reset before InitServer, so
                            // every run starts counting retries from zero.
                            OpcServers[i].ConnectionRetryCount = 0;
                            InitServer(OpcServers, i, false, false);
                        } // end if
                    }//end for
                } //end if dir
                else if (m_ClientUsed == "MODBUS")
                {
                    // Exhibitor function

                    //stop record thread
                    for (int i = 0; i < 50; i++)
                    {
                        // A Modbus slot with an empty IP is unused and is skipped in each loop
                        // here.
                        if (m_ModbusDeviceMgrServer[i].IP != "")
                        {
                           // Receivers are stopped only on slots whose RunningType has none of the
                           // bits in mask 7 set.
                           if ((m_ModbusDeviceMgrServer[i].RunningType & 7) == 0)
                           {
                               m_ModbusDeviceMgrServer[i].myModbus.Modbus_ReceiveStop();
                           } // end if
                        } // end if
                    } //end for

                    // This three-second pause blocks the UI thread between stopping receivers and
                    // initialising devices again.
                    Thread.Sleep(3000);


                    // start thread for exhibitor function
                    for (int i = 0; i < 50; i++)
                    {
                        if (m_ModbusDeviceMgrServer[i].IP != "")
                        {
                            // A slot already recording is not initialised again; it keeps its
                            // connection and only gains the device-manager bit. The stop path
                            // later leaves such slots and their bits untouched.
                            if ((m_ModbusDeviceMgrServer[i].RunningType & MainForm.ModbusRunningRecord) == MainForm.ModbusRunningRecord)
                            {
                                m_ModbusDeviceMgrServer[i].RunningType |= MainForm.ModbusRunningDeviceManager;
                                continue;
                            } // end if

                            // IsDeviceManager is checked first, so a slot marked both for device
                            // manager and real-time view starts only in device-manager mode.
                            if (m_ModbusDeviceMgrServer[i].IsDeviceManager == true)
                            {
                                // The bit test blocks a second ModbusInit on a slot already in
                                // this mode, and setting the bit afterwards makes later Run clicks
                                // skip it.
                                if ((m_ModbusDeviceMgrServer[i].RunningType & MainForm.ModbusRunningDeviceManager) != MainForm.ModbusRunningDeviceManager)
                                {
                                   m_ModbusDeviceMgrServer[i].myModbus.ModbusInit(m_ModbusDeviceMgrServer[i], i, MainForm.ModbusForDeviceManager);
                                   m_ModbusDeviceMgrServer[i].RunningType |= MainForm.ModbusRunningDeviceManager;
                                 } // end if
                            } // end if
                             else if (m_ModbusDeviceMgrServer[i].IsRealTimeView == true)
                            {
                                // Real-time view uses the same guard with its own bit, so each
                                // slot is initialised at most once per mode until Stop clears the
                                // bit.
                                if ((m_ModbusDeviceMgrServer[i].RunningType & MainForm.ModbusRunningRealTimeView) != MainForm.ModbusRunningRealTimeView)
                                {
                                    m_ModbusDeviceMgrServer[i].myModbus.ModbusInit(m_ModbusDeviceMgrServer[i], i, MainForm.ModbusForRealTimeView);
                                    m_ModbusDeviceMgrServer[i].RunningType |= MainForm.ModbusRunningRealTimeView;
                                } // end if
                            } // end else if
                        } // end if
                    } // end for
                } // end else if

                


				// Each timer is enabled only if off. The trend timer starts only when at least one
				// trend widget exists, so a widget added while running gets no updates until the
				// next Run.
				if (!widgetUpdateTimer.Enabled)
					widgetUpdateTimer.Enabled = true;

				if (TheTrendWidgets.Count > 0)
				{
					if (!trendUpdateTimer.Enabled)
						trendUpdateTimer.Enabled = true;
				}

                if (!supervisizetimer.Enabled)
                {
                    supervisizetimer.Enabled = true;
                }

				// Stretch and zoom are disabled on every trend widget while running; the stop path
				// re-enables the same five buttons.
				for(int i = 0; i < TheTrendWidgets.Count;i++)
				{
					((TrendWidget)TheTrendWidgets[i]).stretchBtn.Enabled = false;
					((TrendWidget)TheTrendWidgets[i]).zoomInBtn.Enabled = false;
					((TrendWidget)TheTrendWidgets[i]).zoomOutBtn.Enabled = false;
					((TrendWidget)TheTrendWidgets[i]).zoomWindowBtn.Enabled = false;
					((TrendWidget)TheTrendWidgets[i]).zoomFitBtn.Enabled = false;
				}
			}
			else
			{
				//stop
				if (widgetUpdateTimer.Enabled)
					widgetUpdateTimer.Enabled = false;

				// On stop, all three timers are halted before any device is disconnected.
				if (trendUpdateTimer.Enabled)
					trendUpdateTimer.Enabled = false;

                if (supervisizetimer.Enabled)
                {
                    supervisizetimer.Enabled = false;
                }

				// Restores the editing controls that Run disabled or hid; the item tree is shown
				// again once the grid panel is hidden.
				filesComboBox.Enabled = true;
				btnAddOpcServer.Enabled = true;
				btnViewAll.Enabled = true;
				addItemBtn.Visible = true;
                deleteItemBtn.Visible = true;
				itemListLabel.Visible = true;
				tableVScrollBar.Visible = false;
				runBtn.Text = "Run";
				runBtn.BackColor = Color.Lime;
				runwidgetbtn.Text = "Run";
				runwidgetbtn.BackColor = Color.Lime;

				for(int i = 0; i < TheTrendWidgets.Count;i++)
				{
					((TrendWidget)TheTrendWidgets[i]).stretchBtn.Enabled = true;
					((TrendWidget)TheTrendWidgets[i]).zoomInBtn.Enabled = true;
					((TrendWidget)TheTrendWidgets[i]).zoomOutBtn.Enabled = true;
					((TrendWidget)TheTrendWidgets[i]).zoomWindowBtn.Enabled = true;
					((TrendWidget)TheTrendWidgets[i]).zoomFitBtn.Enabled = true;
				}


				tableTopPanel.Visible  = false;			
				itemTV.Visible = true;

                //stop all server
                if (m_ClientUsed == "NORDY")
                {
                    for (int i = 0; i < 50; i++)
                    {
                        if (OpcServers[i].ServerID != 255)
                        {
                            // Each used OPC slot is disconnected through its first client.
                            OpcServers[i].m_MyClient[0]._Disconnect(OpcServers, i, false, false);
                        }
                    }
                }
                else if (m_ClientUsed == "MODBUS")
                {
                    for (int i = 0; i < 50; i++)
                    {
                        if (m_ModbusDeviceMgrServer[i].IP != "")
                        {
                            //stop record thread
                            if ((m_ModbusDeviceMgrServer[i].RunningType & MainForm.ModbusRunningRecord) != MainForm.ModbusRunningRecord)
                            {
                               // Only slots not recording are stopped. Their device-manager and
                               // real-time-view bits are cleared, so the next Run initialises them
                               // again; recording slots keep running and keep their bits.
                               m_ModbusDeviceMgrServer[i].myModbus.Modbus_ReceiveStop();
                               m_ModbusDeviceMgrServer[i].RunningType &= (byte)~MainForm.ModbusRunningDeviceManager;
                               m_ModbusDeviceMgrServer[i].RunningType &= (byte)~MainForm.ModbusRunningRealTimeView;

                            } // end if
                        } // end if
                    }// end for : restart to re-open the ports

                    // The UI thread blocks three more seconds after stopping receivers, before the
                    // button is enabled again.
                    Thread.Sleep(3000);
                } // end else
			}
			runBtn.Enabled = true;
			this.Cursor = Cursors.Default;
		}
		#endregion
	}
}
