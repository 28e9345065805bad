/*
 * Builds the on-screen device grids and keeps them filled with live values. CreateGridForModbus
 * walks the Modbus device-manager slots and gives each one a table with one row per needed channel
 * field. It sizes each grid and stacks it below the previous one in tableTopPanel.
 * ModbusUpdateGrid and UpdateGrid later write a timestamp and a formatted value into those rows.
 * OPCDevice_GlobalDataChange maps an OPC data callback to its server slot by group handle and
 * passes the items on. InitServer runs the OPC client setup: connect, add group, activate,
 * subscribe, add items. Any failure after the connect disconnects the client and returns false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Navigator6000;
using System.Management;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
    {

        #region "Main Display Form Function"

        // Main Display Form, builds one grid for each Modbus device manager
        private void CreateGridForModbus()
        {
            // w is the grid width and h its height. h is rebuilt from text measurements for each
            // device.
            int w, h;
            // Running vertical offset. Each grid's height is added here so the next grid is placed
            // below it.
            int divide = 0;
            // Scans a fixed 50 slots, so m_ModbusDeviceMgrServer must hold at least 50 entries.
            for (int i = 0; i < 50; i++)
            {
                // Only slots with a non-empty IP that are marked as device managers get a grid;
                // all other slots are skipped.
                if (m_ModbusDeviceMgrServer[i].IP != "" && m_ModbusDeviceMgrServer[i].IsDeviceManager == true)
                {
                    // The grid spans the panel width less 10 px. Because it is anchored left and
                    // right, it follows later panel resizes.
                    w = tableTopPanel.Width - 10;
                    h = 0;
                    // A new grid object is created for the slot on every call, replacing the
                    // reference the slot held before.
                    m_ModbusDeviceMgrServer[i].Grid = new OPCDeviceGrid();
                    m_ModbusDeviceMgrServer[i].Grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                    OPCDeviceGrid OpcGrid;
                    OpcGrid = m_ModbusDeviceMgrServer[i].Grid;


                    // This Graphics object is used only to measure caption, header and row text
                    // for the height calculation.
                    System.Drawing.Graphics graph = OpcGrid.TableDataGrid().CreateGraphics();
                    // Grids are placed at x = 2 and 2 px above the running offset, so the first
                    // grid starts at y = -2.
                    OpcGrid.Location = new System.Drawing.Point(2, divide - 2);
                    // The caption is the device IP followed by its description in square brackets.
                    // Its measured height starts h.
                    OpcGrid.TableDataGrid().CaptionText = m_ModbusDeviceMgrServer[i].IP + " [" + m_ModbusDeviceMgrServer[i].Description + "]";

                    DataColumn column;
                    DataGridTextBoxColumn columnStyle;
                    DataTable table;
                    int j;
                    DataRow row1, row2, row3, row4, row5, row6, row7, row8, row9, row10, row11, row12, row13, row14, row15, row16, row17;

                    // The caption height plus 5 px padding is the first part of the grid height.
                    SizeF sf = graph.MeasureString(OpcGrid.TableDataGrid().CaptionText, OpcGrid.TableDataGrid().Font);
                    h = (int)(sf.Height) + 5;

                    // The grid's DataSource is cast to a DataTable, which must have at least one
                    // column. Only column 0's name is used here.
                    column = ((DataTable)OpcGrid.TableDataGrid().DataSource).Columns[0];
                    columnStyle = new DataGridTextBoxColumn();
                    columnStyle.TextBox.Enabled = true;
                    columnStyle.HeaderText = column.ColumnName;
                    columnStyle.MappingName = column.ColumnName;
                    // The header row adds the measured height of the column-0 name plus 5 px.
                    h += (int)(graph.MeasureString(columnStyle.HeaderText, OpcGrid.TableDataGrid().Font).Height) + 5;

                    // table is the grid's bound DataTable. Row heights below are measured from its
                    // first row.
                    table = (DataTable)OpcGrid.TableDataGrid().DataSource;

                    // Each channel is checked for 17 fields in a fixed order: value, status, low,
                    // mid, high, alarm 1-5 setpoints, alarm 1-5 types, engineering unit, point
                    // tag. Each field whose _needed flag is set adds one row. The row's name in
                    // column 0 is the field's _alliance string. Columns 1 and 2 start blank;
                    // ModbusUpdateGrid later fills them by matching that name. The row order
                    // therefore follows channel order, then field order within a channel.
                    for (j = 0; j < (MaxChannels); j++)
                    {
                        if (m_ModbusDeviceMgrServer[i].channels[j].value_needed == true)
                        {
                            row1 = OpcGrid.DeviceDataTable.NewRow();
                            row1[0] = m_ModbusDeviceMgrServer[i].channels[j].value_alliance;
                            row1[1] = "";
                            row1[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row1);
                            // Only rows that bring the table to 10 or fewer rows add height, which
                            // caps the grid at ten row heights. Example: 8 channels with value and
                            // status needed make 16 rows, but only the first 10 count toward h.
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // Same pattern as the value row, for the channel's status field.
                        if (m_ModbusDeviceMgrServer[i].channels[j].status_needed == true)
                        {
                            row2 = OpcGrid.DeviceDataTable.NewRow();
                            row2[0] = m_ModbusDeviceMgrServer[i].channels[j].status_alliance;
                            row2[1] = "";
                            row2[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row2);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // Same pattern for the low field.
                        if (m_ModbusDeviceMgrServer[i].channels[j].low_needed == true)
                        {
                            row3 = OpcGrid.DeviceDataTable.NewRow();
                            row3[0] = m_ModbusDeviceMgrServer[i].channels[j].low_alliance;
                            row3[1] = "";
                            row3[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row3);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // Same pattern for the mid field.
                        if (m_ModbusDeviceMgrServer[i].channels[j].mid_needed == true)
                        {
                            row4 = OpcGrid.DeviceDataTable.NewRow();
                            row4[0] = m_ModbusDeviceMgrServer[i].channels[j].mid_alliance;
                            row4[1] = "";
                            row4[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row4);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // Same pattern for the high field.
                        if (m_ModbusDeviceMgrServer[i].channels[j].high_needed == true)
                        {
                            row5 = OpcGrid.DeviceDataTable.NewRow();
                            row5[0] = m_ModbusDeviceMgrServer[i].channels[j].high_alliance;
                            row5[1] = "";
                            row5[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row5);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // The five alarm setpoint fields follow, each adding a row under the same
                        // ten-row height cap.
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm1SP_needed == true)
                        {
                            row6 = OpcGrid.DeviceDataTable.NewRow();
                            row6[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm1SP_alliance;
                            row6[1] = "";
                            row6[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row6);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm2SP_needed == true)
                        {
                            row7 = OpcGrid.DeviceDataTable.NewRow();
                            row7[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm2SP_alliance;
                            row7[1] = "";
                            row7[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row7);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm3SP_needed == true)
                        {
                            row8 = OpcGrid.DeviceDataTable.NewRow();
                            row8[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm3SP_alliance;
                            row8[1] = "";
                            row8[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row8);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm4SP_needed == true)
                        {
                            row9 = OpcGrid.DeviceDataTable.NewRow();
                            row9[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm4SP_alliance;
                            row9[1] = "";
                            row9[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row9);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm5SP_needed == true)
                        {
                            row10 = OpcGrid.DeviceDataTable.NewRow();
                            row10[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm5SP_alliance;
                            row10[1] = "";
                            row10[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row10);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // The five alarm type fields follow, in the same pattern.
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm1Type_needed == true)
                        {
                            row11 = OpcGrid.DeviceDataTable.NewRow();
                            row11[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm1Type_alliance;
                            row11[1] = "";
                            row11[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row11);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm2Type_needed == true)
                        {
                            row12 = OpcGrid.DeviceDataTable.NewRow();
                            row12[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm2Type_alliance;
                            row12[1] = "";
                            row12[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row12);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm3Type_needed == true)
                        {
                            row13 = OpcGrid.DeviceDataTable.NewRow();
                            row13[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm3Type_alliance;
                            row13[1] = "";
                            row13[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row13);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm4Type_needed == true)
                        {
                            row14 = OpcGrid.DeviceDataTable.NewRow();
                            row14[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm4Type_alliance;
                            row14[1] = "";
                            row14[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row14);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        if (m_ModbusDeviceMgrServer[i].channels[j].alarm5Type_needed == true)
                        {
                            row15 = OpcGrid.DeviceDataTable.NewRow();
                            row15[0] = m_ModbusDeviceMgrServer[i].channels[j].alarm5Type_alliance;
                            row15[1] = "";
                            row15[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row15);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // Engineering-unit row; ModbusUpdateGrid copies its text unchanged.
                        if (m_ModbusDeviceMgrServer[i].channels[j].engUnit_needed == true)
                        {
                            row16 = OpcGrid.DeviceDataTable.NewRow();
                            row16[0] = m_ModbusDeviceMgrServer[i].channels[j].engUnit_alliance;
                            row16[1] = "";
                            row16[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row16);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }
                        // Point-tag row, the last field checked for each channel.
                        if (m_ModbusDeviceMgrServer[i].channels[j].pointTag_needed == true)
                        {
                            row17 = OpcGrid.DeviceDataTable.NewRow();
                            row17[0] = m_ModbusDeviceMgrServer[i].channels[j].pointTag_alliance;
                            row17[1] = "";
                            row17[2] = "";
                            OpcGrid.DeviceDataTable.Rows.Add(row17);
                            if (OpcGrid.DeviceDataTable.Rows.Count < 11)
                            {
                                h += (int)(graph.MeasureString(System.Convert.ToString(table.Rows[0][0]), OpcGrid.TableDataGrid().Font).Height) + 5;
                            }
                        }


                    }


                    h += (int)(graph.MeasureString(table.Rows.Count > 0 ? System.Convert.ToString(table.Rows[0][0]) : columnStyle.HeaderText, OpcGrid.TableDataGrid().Font).Height) + 5;

                    // Applies the computed width and height to the grid control.
                    OpcGrid.SetSize(w, h);

                    // Moves the offset down by this grid's height, so the next device-manager grid
                    // starts below this one.
                    divide += h;

                    // The grid becomes visible only once it is added to the panel, after its rows
                    // and size are set.
                    tableTopPanel.Controls.Add(OpcGrid);
                }
            }
        }
        #endregion

        #region "Server Init Function"
        // Connects to the server, adds the group and its items.
        public static bool InitServer(Navigator6000.NavigatorStructClass.S_erver[] opcSvrs, int index, bool recording, bool realTimeView)
        {
            // Holds the outcome of each setup step. Any false ends the method.
            bool result;
            
            // Only the first client of the server slot, m_MyClient[0], is used for the whole
            // sequence.
            result = opcSvrs[index].m_MyClient[0].ConnectTo(opcSvrs, index, recording, realTimeView);
            
            // A failed connect returns false at once. No disconnect is attempted, since nothing
            // was connected.
            if (result == false) return result;

            // Searching MAC Address
            string macAddress = string.Empty;
            // Queries WMI for network adapter configurations and keeps the MAC of the first
            // IP-enabled one. Every returned object is disposed, including those after the match.
            try
            {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (macAddress == string.Empty)
                {
                    // Once a MAC is found, later adapters are still enumerated and disposed but no
                    // longer read.
                    if ((bool)mo["IPEnabled"] == true) macAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            }
            // Without WMI (Mono) no adapter is reported, as when none is IP-enabled.
            catch (NotImplementedException) { }
            // The colon-separated WMI form becomes a plain run of hex digits. If no adapter was
            // found, the empty string is passed on.
            macAddress = macAddress.Replace(":", "");


            // The group is added with the MAC string as an argument, so the group setup depends on
            // the local adapter.
            result = opcSvrs[index].m_MyClient[0].AddGroup(opcSvrs, index, macAddress);
            // ChangeGroupHandle runs before the AddGroup result is checked, so it is called even
            // when the group was not added.
            opcSvrs[index].m_MyClient[0].ChangeGroupHandle(index);

            // From here on, every failure disconnects with the same recording and real-time flags
            // that were used to connect.
            if (result == false)
            {
                opcSvrs[index].m_MyClient[0]._Disconnect(opcSvrs, index, recording, realTimeView);
                return result;
            }

            // The group is activated before subscribing, and both happen before any item is added.
            result = opcSvrs[index].m_MyClient[0].SetGroupActive(opcSvrs, index, true);

            if (result == false)
            {
                opcSvrs[index].m_MyClient[0]._Disconnect(opcSvrs, index, recording, realTimeView);
                return result;
            }

            // Subscribing enables the data-change callbacks handled by OPCDevice_GlobalDataChange.
            result = opcSvrs[index].m_MyClient[0].SetGroupSubscribed(opcSvrs, index, true);

            if (result == false)
            {
                opcSvrs[index].m_MyClient[0]._Disconnect(opcSvrs, index, recording, realTimeView);
                return result;
            }
            int i;

            // Items with an empty TagName are skipped. The first item that fails to add
            // disconnects the client and abandons the remaining items.
            for (i = 0; i < opcSvrs[index].OpcItem.Length; i++)
            {
                if (opcSvrs[index].OpcItem[i].TagName != "")
                {
                    result = opcSvrs[index].m_MyClient[0]._AddItem(opcSvrs, index, opcSvrs[index].OpcItem[i].TagName);
                            
                    if (result == false)
                    {
                        opcSvrs[index].m_MyClient[0]._Disconnect(opcSvrs, index, recording, realTimeView);
                        return result;
                    }
                }
            }
            // The update rate and group handle are set only after all items are added. Their
            // results are not checked, so the method returns true once the items succeed.
            opcSvrs[index].m_MyClient[0]._SetGroupUpdateRate(opcSvrs, index);
            opcSvrs[index].m_MyClient[0].SetGroupHandle(opcSvrs, index);
            return true;
        }

        #endregion

        #region "File menu Dropdown Routines"

        /// <summary>
        /// Scrolls the grid area by moving the whole panel up by the scrollbar value. Example:
        /// Value 120 puts the panel's top at y = -120.
        /// </summary>
        private void tableVScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            tableTopPanel.Location = new Point(0, -tableVScrollBar.Value);
        }

        /// <summary>
        /// The list is rebuilt each time the dropdown opens, so files added to or removed from the
        /// folder show up on the next open.
        /// </summary>
        private void filesComboBox_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Layout is suspended while the items are replaced. The placeholder entry is
                // always at index 0.
                filesComboBox.SuspendLayout();
                filesComboBox.Items.Clear();
                filesComboBox.Items.Add("(Select A File)");

                // One XmlDocument is reused for every file. Each Load replaces the previous
                // content.
                XmlDocument doc = new XmlDocument();

                String[] devFiles;
                String[] devFilesN;
                // Only *.dev files directly in AppPath are considered; subfolders are not
                // searched.
                devFiles = Directory.GetFiles(AppPath, "*.dev");
                devFilesN = new string[devFiles.Length];
                for (int i = 0; i < devFiles.Length; i++)
                {
                    // The list shows bare file names.
                    devFilesN[i] = Path.GetFileName(devFiles[i]);
                    bool listed = false;
                    for (int j = 0; j < filesComboBox.Items.Count; j++)
                    {
                        if (filesComboBox.Items[j].ToString() == devFiles[i])
                        {
                            listed = true;
                            break;
                        }
                    }
                    if (listed)
                        continue;


                    // blank.dev is always listed and is never parsed.
                    if (devFilesN[i] == "blank.dev")
                    {
                        filesComboBox.Items.Add(devFilesN[i]);
                    }
                    else
                    {
                        // A file that is not valid XML, or that has no /HeadTag/Type node, throws
                        // an exception. That file is skipped and the remaining files are still
                        // checked.
                        try
                        {
                            // Any other file is listed only when its /HeadTag/Type text is exactly
                            // "ServerFile". The comparison is case-sensitive.
                            doc.Load(devFiles[i]);
                            XmlNode node = doc.SelectSingleNode("/HeadTag/Type");
                            String RecordType = node.InnerText;
                            if (RecordType == "ServerFile")
                            {
                                filesComboBox.Items.Add(devFilesN[i]);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // ResumeLayout(false) does not force a layout pass; Invalidate repaints the box
                // with its new items.
                filesComboBox.ResumeLayout(false);
                filesComboBox.Invalidate();
            }
            catch
            {
            }
        }
        #endregion

        #region "Main Update"

        /// <summary>
        /// Refreshes every row of one Modbus device's grid from that device's channel data. Each
        /// row is found by its column-0 name.
        /// </summary>
        public static void ModbusUpdateGrid(System.DateTime dt, NavigatorStructClass.S_ModbusServre modbusserver)
        {
            int i;

            OPCDeviceGrid OpcGrid;
            OpcGrid = modbusserver.Grid;

            // A device with no grid is ignored, for example when CreateGridForModbus did not build
            // one for it.
            if (OpcGrid == null)
                return;

            // The bound table holds the rows that CreateGridForModbus added, one per needed
            // channel field.
            DataTable table = (DataTable)OpcGrid.TableDataGrid().DataSource;

            for (int j = 0; j < table.Rows.Count; j++)
            {
                // The dt argument is overwritten with the current time for each row, so rows get
                // their own timestamps and the passed value is not used. Example: 14:05:09.007
                // gives the time part "02:05:09:7". The clock is 12-hour with no AM/PM marker, and
                // milliseconds are not zero-padded.
                dt = System.DateTime.Now;
                table.Rows[j][1] = dt.ToString("MM/dd/yyyy hh:mm:ss:") + dt.Millisecond.ToString();
                
                // Every channel is checked for each row. Within a channel, the first field whose
                // _alliance equals the row name wins. If several channels share that name, the
                // last matching channel's value is the one that remains.
                for (i = 0; i < (MaxChannels); i++)
                {
                    if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].value_alliance)
                    {
                        // Numeric fields are written with three decimals in the current culture,
                        // for example 12.5 becomes "12.500".
                        table.Rows[j][2] = modbusserver.channels[i].value.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].status_alliance)
                    {
                        // Status and the alarm type fields are written with plain ToString, with
                        // no fixed decimals.
                        table.Rows[j][2] = modbusserver.channels[i].status.ToString();
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].low_alliance)
                    {
                        // The low, mid, high and alarm setpoint values use the same three-decimal
                        // format as the value field.
                        table.Rows[j][2] = modbusserver.channels[i].low.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].mid_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].mid.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].high_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].high.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm1SP_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm1SP.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm2SP_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm2SP.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm3SP_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm3SP.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm4SP_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm4SP.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm5SP_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm5SP.ToString("F3");
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm1Type_alliance)
                    {
                        // The alarm type fields use plain ToString, like status.
                        table.Rows[j][2] = modbusserver.channels[i].alarm1Type.ToString();
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm2Type_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm2Type.ToString();
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm3Type_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm3Type.ToString();
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm4Type_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm4Type.ToString();
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].alarm5Type_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].alarm5Type.ToString();
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].engUnit_alliance)
                    {
                        // The engineering unit and point tag are copied as text without
                        // formatting.
                        table.Rows[j][2] = modbusserver.channels[i].engUnit;
                    }
                    else if (table.Rows[j].ItemArray[0].ToString() == modbusserver.channels[i].pointTag_alliance)
                    {
                        table.Rows[j][2] = modbusserver.channels[i].pointTag;
                    }
                }
            }
        }

        //Update Grid, Get time and update grid
        public static void UpdateGrid(System.DateTime dt, int opcIndex, int itemIndex)
        {
            // Refreshes one OPC item's row. itemIndex serves both as the OpcItem index and as the
            // table row index, so rows must be in OpcItem order.
            OPCDeviceGrid OpcGrid;
            // There is no null check on the grid here, unlike ModbusUpdateGrid. A server slot
            // without a grid makes the next line throw.
            OpcGrid = OpcServers[opcIndex].Grid;
            DataTable table = (DataTable)OpcGrid.TableDataGrid().DataSource;
            

            // Unlike ModbusUpdateGrid, the timestamp passed by the caller is used, in the same
            // 12-hour format with unpadded milliseconds.
            table.Rows[itemIndex][1] = dt.ToString("MM/dd/yyyy hh:mm:ss:") + dt.Millisecond.ToString();

            // A null value leaves column 2 as it was, while the timestamp is still updated.
            if (OpcServers[opcIndex].OpcItem[itemIndex].Value != null)
            {
                // The value's type is recognised by the full type name in vvt. Single and Double
                // get the three-decimal format; anything else uses ToString.
                if (OpcServers[opcIndex].OpcItem[itemIndex].vvt.ToString() == "System.Single"
                    || OpcServers[opcIndex].OpcItem[itemIndex].vvt.ToString() == "System.Double")
                {
                    // Doubles go through text and float.Parse, so they are reduced to float
                    // precision before formatting. Example: 3.14159 becomes "3.142".
                    string s = OpcServers[opcIndex].OpcItem[itemIndex].Value.ToString();
                    float f = float.Parse(s);
                    table.Rows[itemIndex][2] = f.ToString("F3");
                }
                else
                {
                    table.Rows[itemIndex][2] = OpcServers[opcIndex].OpcItem[itemIndex].Value.ToString();
                }
            }
        }


        // Main Display, OPC Data Access Call-Back Function
        public static void OPCDevice_GlobalDataChange(int TransactionID,
                                                            int GroupHandle,
                                                            int NumItems,
                                                            int[] ClientHandles,
                                                            object[] ItemValues,
                                                            int[] Qualities,
                                                            DateTime[] TimeStamps
                                                            )
        {
            // Maps a data-change callback to the server slot whose first group handle matches. The
            // item data is then handed to _UpdateServerItems.
            int i;
            // -1 means no slot matched. In that case the callback is dropped without any update.
            int index = -1;

            // Checks the 50 server slots in order. A ServerID of 255 excludes a slot, and the
            // first match stops the search.
            for (i = 0; i < 50; i++)
            {
                if (OpcServers[i].ServerID != 255 && OpcServers[i].GroupHandles[0] == GroupHandle)
                {
                    index = i;
                    break;
                }
            }

            if (index != -1)
            {
                // Only the client handles, values and timestamps are passed on, together with the
                // matched slot index.
                _UpdateServerItems(ClientHandles, ItemValues, TimeStamps, index);
            }
        }

        #endregion
    }
}
