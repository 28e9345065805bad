/*
 * Handles the main form's startup and several settings and channel-tab interactions. The options
 * handler copies each dialog choice into a field and into the current user's registry key, then
 * reapplies it to the charts. Depending on the chosen communication mode, it creates the client
 * object or the Modbus server slots once, on first need. The load handler lays out the form, reads
 * or creates the user list file, picks the starting tab from access level and login state, and
 * wires hooks, timers and status controls. The statistics tab handler writes "name N: tag" into
 * the channel edit box, and the double-click and channel setup handlers parse the channel number
 * back out of that text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using Microsoft.Win32;
using Iocomp.Classes;
using Iocomp.Types;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;
using System.Media;
using System.Threading;
using System.DirectoryServices;
using System.Management;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the options dialog and, only on OK, saves every setting. Each setting has its own
		/// try block, so a failed registry write resets just that setting to its fallback and the
		/// remaining settings are still processed.
		/// </summary>
		private void optionsmenuItem_Click(object sender, System.EventArgs e) 
		{
            int chan;
            ApplicatonOptionsDlg cdb = new ApplicatonOptionsDlg();

            // Called before ShowDialog so whatever text it sets is in place when the dialog first
            // appears.
            cdb.LanguageChange();
            try
            {
                if (cdb.ShowDialog() == DialogResult.OK)
                {
                    // Opened writable (second argument true) because every block below calls
                    // SetValue on this key; a null key makes those calls throw, which sends each
                    // block to its fallback.
                    RegistryKey Reg = Registry.CurrentUser.OpenSubKey(m_ProductName, true);
                    string oValue;

                    try
                    {
                        if (cdb.rememberDirYesBtn.Checked)
                        {
                            oValue = "True";
                            m_RememberDirectory = true;
                        }
                        else
                        {
                            oValue = "False";
                            m_RememberDirectory = false;
                        }
                        Reg.SetValue("RememberDirectory", oValue);
                    }
                    catch
                    {
                        m_RememberDirectory = false;
                        MessageBox.Show("Registry write error.");
                    }

                    try
                    {
                        // The combo index is used directly as the digit count, so index 0 gives no
                        // decimals and index 2 gives two. The loop applies it to every main chart
                        // Y axis, one per channel, and to the first Y axis of each channel page.
                        Decimals = cdb.decimalcomboBox.SelectedIndex;
                        Reg.SetValue("Decimals", Decimals.ToString());
                        for (chan = 0; chan < MaxChannels; chan++)
                        {
                            ((TextFormatDouble)((PlotAxis)dataChartPlot.YAxes[chan]).TextFormatting).Precision = Decimals;
                            // Channel pages exist only for some channels, so empty slots are
                            // skipped rather than dereferenced.
                            if (ChannelPages[chan] != null)
                            {
                                ((TextFormatDouble)((PlotAxis)ChannelPages[chan].channelPlot.YAxes[0]).TextFormatting).Precision = Decimals;
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (cdb.chanTagBtn.Checked)
                        {
                            oValue = "PointTag";
                            m_ChanLabel = "PointTag";
                        }
                        else
                        {
                            oValue = "ChannelNumber";
                            m_ChanLabel = "ChannelNumber";
                        }
                        Reg.SetValue("ChannelLabel", oValue);
                    }
                    catch
                    {
                        m_ChanLabel = "PointTag";
                        MessageBox.Show("Registry write error.");
                    }

                    try
                    {
                        if (cdb.autoscaleYesBtn.Checked)
                        {
                            oValue = "True";
                            m_AutoScale = true;
                        }
                        else
                        {
                            oValue = "False";
                            m_AutoScale = false;
                        }
                        Reg.SetValue("AutoScale", oValue);
                    }
                    catch
                    {
                        m_AutoScale = false;
                        MessageBox.Show("Registry write error.");
                    }
                    
                    try
                    {
                        if (cdb.snapToPtYesBtn.Checked)
                        {
                            oValue = "True";
                            m_SnapToPoint = true;
                        }
                        else
                        {
                            oValue = "False";
                            m_SnapToPoint = false;
                        }
                        Reg.SetValue("SnapToPoint", oValue);
                        // The single cursor and every per-channel cursor get the same snap
                        // setting, so all cursor modes behave alike after the change.
                        dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].SnapToPoint = m_SnapToPoint;
                        for (chan = 0; chan < MaxChannels; chan++)
                        {
                            dataChartPlot.DataCursors.Channels[chan].SnapToPoint = m_SnapToPoint;
                        }
                    }
                    catch
                    {
                        m_SnapToPoint = false;
                        MessageBox.Show("Registry write error.");
                    }

                    try
                    {
                        // The trimmed text is stored as given; no check is made that the location
                        // exists.
                        oValue = cdb.activitylogtextBox.Text.Trim();
                        m_ActivityLogLocation = cdb.activitylogtextBox.Text.Trim();
                        Reg.SetValue("ActivityLogLocation", oValue);
                    }
                    catch
                    {
                        m_ActivityLogLocation = "";
                        MessageBox.Show("Registry write error.");
                    }
                                

                    try
                    {
                        // Takes the text of the selected date format. If nothing is selected,
                        // Items[-1] throws and the catch falls back to MMDDFormat. The warning
                        // appears only when data is loaded (the Point table has rows) and the
                        // format actually differs from the current one.
                        oValue = cdb.dateformatcomboBox.Items[cdb.dateformatcomboBox.SelectedIndex].ToString();
                        if((MyDB != null) && (MyDB.MyDataSet.Tables["Point"].Rows.Count > 0) && (oValue != m_DateFormat))
                        {
                            string caption = "Warning";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;

                            MessageBox.Show("Date format is changed. Please reopen the data file to make the graph and table work properly.", 
                                caption, buttons, MessageBoxIcon.Warning, 
                                MessageBoxDefaultButton.Button1);
                        }

                        m_DateFormat = oValue;
                        Reg.SetValue("DateFormat", oValue);
                    }
                    catch
                    {
                        m_DateFormat = MMDDFormat;
                        MessageBox.Show("Registry write error.");
                    }
                    // Placed after the try so the pickers also pick up the fallback format, always
                    // followed by a 24-hour time part.
                    fromDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";
                    endDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";


                    try
                    {
                        // The OPC button stores "NORDY" and anything else stores "MODBUS"; these
                        // exact strings are compared below to decide which communication objects
                        // to build.
                        if (cdb.OPCbtn.Checked)
                        {
                            oValue = "NORDY";
                            m_ClientUsed = "NORDY";
                        }
                        else
                        {
                            oValue = "MODBUS";
                            m_ClientUsed = "MODBUS";
                       }
                        Reg.SetValue("Communication", oValue);
                    }
                    catch
                    {
                        m_ClientUsed = "MODBUS";
                        MessageBox.Show("Registry write error.");
                    }

                    try
                    {
                        // SelectedItem is null when nothing is chosen; SetValue then throws on the
                        // null value and the catch substitutes "1M".
                        m_MaxFileSize = (string)cdb.maxfilesizebox.SelectedItem;
                        Reg.SetValue("MaxFileSize", m_MaxFileSize);
                    }
                    catch
                    {
                        m_MaxFileSize = "1M";
                        MessageBox.Show("Registry write error.");
                    }
                    
                    try
                    {
                        if (cdb.multicursoryesbtn.Checked)
                        {
                            oValue = "True";
                            m_ShowMultiCursor = true;
                        }
                        else
                        {
                            oValue = "False";
                            m_ShowMultiCursor = false;
                        }
                        Reg.SetValue("ShowMultiCursor", oValue);
                    }
                    catch
                    {
                        m_ShowMultiCursor = false;
                        MessageBox.Show("Registry write error.");
                    }
                    
                    try
                    {
                        // Parsed with the current culture's number format, so text that doesn't
                        // parse falls back to the shown default and shows the message from
                        // LangCVT[310].
                        m_HeatActivation = double.Parse(cdb.heatactivationtextBox.Text.Trim());
                        Reg.SetValue("HeatActivation", m_HeatActivation.ToString());
                    }
                    catch
                    {
                        m_HeatActivation = 83.144;
                        MessageBox.Show(LangCVT[310] + ".");
                    }
                    
                    try
                    {
                        m_GasConstant = double.Parse(cdb.gastextBox.Text.Trim());
                        Reg.SetValue("GasConstant", m_GasConstant.ToString());
                    }
                    catch
                    {
                        m_GasConstant = 0.0083144;
                        MessageBox.Show(LangCVT[310] + ".");
                    }
                    // Recomputed on every OK from whatever values survived parsing. With both
                    // defaults, 83.144 / 0.0083144 = 10000, giving -10000. A zero gas constant
                    // yields an infinity, or NaN when both values are zero, since double division
                    // does not throw.
                    m_HeatActGasConstantRatio = (-1.0) * (m_HeatActivation / m_GasConstant);
                    

                    // The key is closed before client setup because nothing after this point
                    // touches the registry.
                    Reg.Close();
                    // Communication objects are created only the first time a mode is chosen.
                    // Switching mode later leaves objects built for the other mode in place;
                    // nothing is torn down here.
                    if (m_ClientUsed == "NORDY")
                    {
                        if (m_ClientClass == null)
                        {
                            // A new client starts with no groups or items and is bound to
                            // m_DeviceOPCServer.
                            m_ClientClass = new MClientClass();
                            m_ClientClass.m_MyClassClient = m_DeviceOPCServer;
                            m_ClientClass.m_Groups = null;
                            m_ClientClass.m_Group = null;
                            m_ClientClass.m_Items = null;
                            m_ClientClass.m_Item = null;
                        }
                    }
                    else if (m_ClientUsed == "MODBUS")
                    {
                        if (m_ModbusDeviceMgrServer == null)
                        {
                            // ModbusItemInit runs first, then all 50 server slots are filled. Each
                            // slot gets its own MyModbus and a channel requirement array sized to
                            // MaxChannels, is reset through ReinitializeModbusServer with all
                            // flags false, and starts with RunningType 0.
                            ModbusItemInit();
                            m_ModbusDeviceMgrServer = new NavigatorStructClass.S_ModbusServre[50];
                            for (chan = 0; chan < 50; chan++)
                            {
                                m_ModbusDeviceMgrServer[chan].myModbus = new MyModbus();
                                m_ModbusDeviceMgrServer[chan].channels = new NavigatorStructClass.S_ChanRequire[MaxChannels];
                                ReinitializeModbusServer(m_ModbusDeviceMgrServer, chan, false, false, false);
                                m_ModbusDeviceMgrServer[chan].RunningType = 0;
                            }

                            // The record timer is created disabled with a one-second interval;
                            // being a Forms timer, its Tick runs on the UI thread. Enabling it is
                            // left to other code.
                            ModeBusRecordTimer = new System.Windows.Forms.Timer();
                            ModeBusRecordTimer.Interval = 1000;
                            ModeBusRecordTimer.Enabled = false;
                            ModeBusRecordTimer.Tick += new EventHandler(ModeBusRecordTimer_Tick);
                        }
                    }
                }
            }
            catch
            {

            }

            // Runs whether or not the dialog was accepted or an exception was swallowed above, so
            // the dialog's resources are always released.
            cdb.Dispose();      // free resources
            cdb = null;
		}


		/// <summary>
		/// Shows a hand cursor over cells that respond to clicks and the default cursor elsewhere,
		/// choosing by the grid's Name. Any exception, such as a cell that is not a string where
		/// one is expected, leaves the cursor as it was.
		/// </summary>
		private void ChannelGrid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				System.Drawing.Point p = ((DataGrid)sender).PointToClient(Cursor.Position);
				DataGrid.HitTestInfo info = ((DataGrid)sender).HitTest(p);
				if (info.Type == DataGrid.HitTestType.Cell)
				{
                    // In the point grid the first two columns are always clickable; other columns
                    // are clickable only when the cell text is exactly "Yes". The cast throws for
                    // a DBNull cell, and the catch handles that.
                    if (((DataGrid)sender).Name == "ChanPoint")
                    {
                        if ((info.Column == 0) || (info.Column == 1))
                        {
                            Cursor = Cursors.Hand;
                        }
                        else
                        {
                            DataTable dt = (DataTable)((DataGrid)sender).DataSource;
                            string val = (string)dt.Rows[info.Row][info.Column];

                            if (val == "Yes")
                            {
                                Cursor = Cursors.Hand;
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                            }
                        }
                    }
					else if(((DataGrid)sender).Name == "ChanAlarm")
					{
						if (info.Column == 0)
						{
							Cursor = Cursors.Hand;
						}
						else
						{
							DataTable dt = (DataTable)((DataGrid)sender).DataSource;
                            string columnName;
                            int nCount = 0;
                            ArrayList al = new ArrayList();

            				// The grid's column index counts only displayed columns, so this
            				// builds a map from display position to DataTable column, skipping
            				// columns mapped Hidden. For example, with table columns A (hidden),
            				// B, C (hidden) and D, the map is [1, 3], and grid column 1 resolves
            				// to D.
            				for (nCount = 0; nCount < dt.Columns.Count; nCount++)
                            {
                                if (dt.Columns[nCount].ColumnMapping != MappingType.Hidden)
                                {
                                    al.Add(nCount);
                                }
                            }
                            int realcol = (int)al[info.Column];
                            columnName = dt.Columns[realcol].ColumnName;

                            if (columnName != "Alarm Type")
                            {
                                // Cells in the other columns are unboxed as float; a NaN value
                                // means there is nothing to click, so the default cursor is kept.
                                if (((float)dt.Rows[info.Row][realcol]).ToString() == "NaN")
                                {
                                    Cursor = Cursors.Default;
                                }
                                else
                                {
                                    Cursor = Cursors.Hand;
                                }
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                            }
						}
					}
                    else if ((((DataGrid)sender).Name == "ChanMemo") || (((DataGrid)sender).Name == "ChanEvent"))
                    {
                        if (info.Column == 0)
                        {
                            Cursor = Cursors.Hand;
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
				}
				else
				{
					Cursor = Cursors.Default;
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// The tab's Name is either "Summary" or ends in a space followed by a 1-based channel
		/// number. The resulting edit box text is parsed again by the double-click and channel
		/// setup handlers.
		/// </summary>
		private void statisticsTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty tab control returns before the print buttons are touched.
			if (((TabControl)sender).TabCount == 0)
			{
				return;
			}

            printtablebtn.Enabled = true;
            printPreviewbtn.Enabled = true;

            string chanNumber; 
			chanNumber = ((TabControl)sender).SelectedTab.Name;

            // Summary clears the edit box, swaps in the dummy context menu and disables search, so
            // no channel-specific action can start from it.
            if (chanNumber == "Summary") 
			{
				chanEditbox.Text = "";
                chanEditbox.BackColor = Color.OldLace;
                chanEditbox.ContextMenu = dummyContextMenu;
                searchButton.Enabled = false;
			}
			else
			{
                // Example: tab "Channel 3" gives s = "3" and index 3. That selects
                // ChannelsProperty[2], and the edit box text becomes "Channel 3: " followed by
                // ChannelTags[2]. Non-numeric text makes Convert.ToInt16 throw.
                string s = chanNumber.Substring(chanNumber.LastIndexOf(' ') + 1);
                int index = Convert.ToInt16(s);
                chanEditbox.BackColor = ChannelsProperty[index - 1].chanColor;
                chanEditbox.Text = chanNumber + ": " + ChannelTags[index - 1];
                searchButton.Enabled = true;
			}			
		}


		/// <summary>
		/// Zooms the selected channel's plot to fit all of its data.
		/// </summary>
		private void chanEditbox_DoubleClick(object sender, System.EventArgs e)
		{
			string chanNumber;
			chanNumber = chanEditbox.Text;

			// Empty text is what the Summary tab leaves, so there is no channel to zoom.
			if (chanNumber == "")
			{
				return;
			}

			// Example: "Channel 3: Tag" gives s2 = "Channel 3" and s1 = "3", so index 3 addresses
			// ChannelPages[2].
			string s2 = chanNumber.Substring(0, chanNumber.IndexOf(':')); 
			string s1 = s2.Substring(s2.IndexOf(' ') + 1);
			int index = Convert.ToInt16(s1);

			((PlotAxis)ChannelPages[index - 1].ChannelPlot().YAxes[0]).Tracking.ZoomToFitAll();
		}

		private void ChannelSetupLanguageChange(ChannelDialogBox cdb)
		{
			try
			{ 
				// The stream allows shared reading, so the reader can open the same path a second
				// time; both handles are closed after the loop. The reader uses the system's
				// default ANSI encoding.
				FileStream LangFile = new FileStream(AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
				StreamReader LangReader = new StreamReader(AppPath + "\\LANGUAGE.csv", Encoding.Default);
				int i = 1;
				string line;
				char []TempS = new char[]{','};
				string []OneLine;
				string LanguageText;

				while((line = LangReader.ReadLine()) != null)
				{
					LanguageText = "";
					// Lines before 123 are never split. A blank line at or after 123 is skipped
					// but still counted, so line numbers keep matching the file.
					if(i >= 123)
					{
						if(line == "")
						{
							i++;
							continue;
						}

						OneLine = line.Split(TempS);
						// Each line is split on plain commas, and LanguageSelected chooses the
						// column holding the current language's text.
						LanguageText = OneLine[m_LanguageS.LanguageSelected];
					}
					switch(i)
					{
						case 123:
							cdb.Text = LanguageText;
							break;
						case 124:
							cdb.traceLabel.Text = LanguageText;
							break;
						case 125:
							cdb.visibleLable.Text = LanguageText;
							break;
						case 126:
							cdb.traceMarkerTypeLabel.Text = LanguageText;
							break;
						case 127:
							cdb.traceMarkerSizeLabel.Text = LanguageText;
							break;
						case 128:
							cdb.traceLineTypeLabel.Text = LanguageText;
							break;
						case 129:
							cdb.traceLineThicknessLabel.Text = LanguageText;
							break;
						case 130:
							cdb.traceColorLabel.Text = LanguageText;
							break;
						case 131:
							cdb.alarmTraceLabel.Text = LanguageText;
							break;
						case 132:
							cdb.applyButton.Text = LanguageText;
							break;
						case 133:
							cdb.cancelButton.Text = LanguageText;
							break;
						case 134:
							cdb.channelLabel.Text = LanguageText;
							break;

						case 296:
							cdb.visibleBox.Items[0] = LanguageText;
							break;
						case 297:
							cdb.visibleBox.Items[1] = LanguageText;
							break;

						case 298:
							cdb.traceMarkerType.Items[0] = LanguageText;
							break;
						case 299:
							cdb.traceMarkerType.Items[1] = LanguageText;
							break;
						case 300:
							cdb.traceMarkerType.Items[2] = LanguageText;
							break;
						case 301:
							cdb.traceMarkerType.Items[3] = LanguageText;
							break;

						case 302:
							cdb.traceLineType.Items[0] = LanguageText;
							break;
						case 303:
							cdb.traceLineType.Items[1] = LanguageText;
							break;
						case 304:
							cdb.traceLineType.Items[2] = LanguageText;
							break;
					}
					i++;
					if(i >= 305)
					{
						break;
					}
				}
				if(LangFile != null)
				{
					LangFile.Close();
				}
				if(LangReader != null)
				{
					LangReader.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens channel setup for the channel shown in the edit box. The channel selector is
		/// hidden because the channel is fixed by the selected tab, and the visible choice is
		/// forced to its first entry and locked.
		/// </summary>
		private void chanSetupMenu_Click(object sender, System.EventArgs e)
		{
			try
			{ 
				ChannelDialogBox cdb = new ChannelDialogBox();

				ChannelSetupLanguageChange(cdb);
				cdb.channelLabel.Visible = false;
				cdb.ChannelBox().Visible = false;
				cdb.traceLabel.Visible = true;
				cdb.VisibleBox().SelectedIndex = 0;
				cdb.VisibleBox().Enabled = false;

				string s = chanEditbox.Text;
				// Parses the same "name N: tag" text as the double-click handler. For Summary's
				// empty text, IndexOf returns -1 and Substring throws, so the catch ends the
				// handler without showing the dialog.
				string Name = s.Substring(0, s.IndexOf(':'));
				string Namepart = Name.Substring(Name.IndexOf(' ') + 1);
				int chan = Convert.ToInt16(Namepart);
				// Both calls take the zero-based index, so "Channel 3" becomes 2.
				UpdateChannelSetupDialog(cdb, chan - 1);
				if (cdb.ShowDialog() == DialogResult.OK)
				{
					ApplyChannelSetup(cdb, chan - 1);
				}

				cdb.Dispose();		// free resources
				cdb = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the first trace's look from the channel page plot into the dialog's index-based
		/// fields. The ordering of these indexes must match the dialog's combo items, which the
		/// language loader fills in the same order.
		/// </summary>
		private void UpdateChannelSetupDialog(ChannelDialogBox Cdb, int chan)
		{
			// A hidden marker, or any style other than point, square or triangle, maps to index 0.
			if (!ChannelPages[chan].ChannelPlot().Channels.Trace[0].Markers.Visible)
			{
				Cdb.TraceMarkerType = 0; //None
			}
			else if (ChannelPages[chan].ChannelPlot().Channels.Trace[0].Markers.Style == PlotMarkerStyle.Point)
			{
				Cdb.TraceMarkerType = 1; //Point
			}
			else if (ChannelPages[chan].ChannelPlot().Channels.Trace[0].Markers.Style == PlotMarkerStyle.Square)
			{
				Cdb.TraceMarkerType = 2; //Square
			}
			else if (ChannelPages[chan].ChannelPlot().Channels.Trace[0].Markers.Style == PlotMarkerStyle.Triangle)
			{
				Cdb.TraceMarkerType = 3; //Triangle
			}
			else
			{
				Cdb.TraceMarkerType = 0; //None
			}

			// Marker size and line thickness are shifted down by one, so a size of 1 becomes combo
			// index 0.
			Cdb.TraceMarkerSize = ChannelPages[chan].ChannelPlot().Channels.Trace[0].Markers.Size - 1;

			// Solid maps to 0 and dash to 1; every other pen style is shown as 2.
			if (ChannelPages[chan].ChannelPlot().Channels.Trace[0].Trace.Style == PlotPenStyle.Solid)
			{
				Cdb.TraceLineType =  0;	//Solid
			}
			else if (ChannelPages[chan].ChannelPlot().Channels.Trace[0].Trace.Style == PlotPenStyle.Dash)
			{
				Cdb.TraceLineType =  1;	//Dash
			}
			else
			{
				Cdb.TraceLineType =  2; //Dot
			}

			Cdb.TraceLineThickness = ChannelPages[chan].ChannelPlot().Channels.Trace[0].Trace.Thickness - 1;

			// Colors come from the page's channel data, not from the plot trace.
			ChannelTabPageWidget.ChannelsStruct c = ChannelPages[chan].ChannelData;
			Cdb.TraceColor = c.chanColor;
			Cdb.AlarmColor = c.alarmColor;
		}

		private void ApplyChannelSetup(ChannelDialogBox Cdb, int chan)
		{			
		}

		/// <summary>
		/// Runs once when the form loads. It orders the layout, user list, tab selection and
		/// control creation so that later steps find the controls and lists already in place; any
		/// exception aborts the remaining steps and shows its message.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
            try
            {
				// Exit plus return stops the rest of initialisation from running on the way out.
				if (DonotRun)
				{
					System.Windows.Forms.Application.Exit();
					return;
				}
                TurnOffForPlusVersion();
                viewTabControl.TabPages.Remove(configtabPage);

                // The chart, the previous-block button and the scroll bar start at the positions
                // stored for the layout without cursor values.
                dataChartPlot.Location  = m_PlotWithoutCursorPosition;
                dataChartPlot.Size      = m_PlotWitoutCursorSize;
                dataChartPlot.BringToFront();

                prevtimeblockBtn.Location = m_PrevTimeBlockBtnWithoutCursorPosition;
                prevtimeblockBtn.BringToFront();

                graphhScrollBar.Location = m_GraphScrollBarWithoutCursorPosition;
                graphhScrollBar.Size = m_GraphScrollBarWithoutCursorSize;
                graphhScrollBar.BringToFront();

                Menu = mainMenu1;
                filetreeView.ContextMenu = filetvcontextMenu;

                int i = 0;
                // Every channel starts with a blue trace and a red alarm color, which the
                // statistics tab later copies into the edit box background.
                for (i = 0; i < MaxChannels; i++)
                {
                    ChannelsProperty[i].chanColor = Color.Blue;
                    ChannelsProperty[i].alarmColor = Color.Red;
                }

                m_ServertTV = serverTV;

                widgetsComboBox.SelectedIndex = 0;      // select Channels
                viewTabControl.SelectedTab = logintabPage;
                // Setting ArrayIndex to 300 marks the 300-byte buffer as used up, so the first
                // loop pass reads a fresh block.
                ArrayIndex = 300;
                DataArray = new byte[300];

                try
                {
                    if (File.Exists(APPLICATIONDATAFOLDER + "\\UserList.lst"))
                    {
                        // Opened with no sharing, so no other handle can touch the list while it
                        // is read.
                        FileStream fs = new FileStream(APPLICATIONDATAFOLDER + "\\UserList.lst", FileMode.Open, FileAccess.Read, FileShare.None);
                        BinaryReader reader = new BinaryReader(fs);

                        int byteread = 0;
                        int readed = 0;
                        int nextPos = 0;

                        // Whenever ArrayIndex reaches 300, up to 300 - readed bytes are read into
                        // DataArray at offset readed, and byteread becomes the count of valid
                        // bytes. Example: readed 50 and a read of 120 give byteread 170, and bytes
                        // 170 to 299 are zeroed. DecodeUserList returns nextPos by reference; when
                        // it returns 0, nextPos becomes the offset for the next read. The loop
                        // ends when a read returns no bytes.
                        do
                        {
                            if (ArrayIndex >= 300)
                            {
                                ArrayIndex = 0;
                                byteread = reader.Read(DataArray, readed, 300 - readed);
                                if (byteread == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    byteread += readed;
                                    switch (byteread)
                                    {
                                        case 300:
                                            break;

                                        default:
                                            for (i = byteread; i < 300; i++)
                                            {
                                                DataArray[i] = (byte)0;
                                            }
                                            break;
                                    }
                                }
                            }
                            if (DecodeUserList(byteread, ref nextPos) == 0)
                            {
                                readed = nextPos;
                            }
                        }
                        while (byteread != 0);

                        reader.Close();
                        fs.Close();
                    }
                    else
                    {
                        // Without a user list, a single admin record is built at level 2 with
                        // three retries, added to PasswordList and written out as the new file.
                        m_AdminUser.UserID = "Admin";
                        m_AdminUser.Psword = "23287";
                        m_AdminUser.Level = 2;
                        m_AdminUser.Active = true;
                        m_AdminUser.ExpDate = DateTime.Today;
                        m_AdminUser.AutoLogoutIndex = 0;
                        m_AdminUser.Retries = 3;
                        m_AdminUser.AutoLogoutTime = 600000;
                        m_AdminUser.OldPsword = "23287";
                        m_AdminUser.Login = false;
                        m_AdminUser.Logout = false;
                        m_AdminUser.TriedCount = 0;
                        m_AdminUser.FirstName = "";
                        m_AdminUser.LastName = "";
                        PasswordList.Add(m_AdminUser);

                        // Record layout: a "<<<<" marker, the ASCII user ID, CRLF, the password
                        // passed through DeAndEncrypt, CRLF, a byte 1, Level, ExpDate as an OLE
                        // date double, an int 0, Retries, the AutoLogoutTime bytes, the old
                        // password through DeAndEncrypt, three CRLFs and a ">>>>" marker. The
                        // reading branch above hands these bytes to DecodeUserList, so changing
                        // the order or widths here changes what it receives.
                        ASCIIEncoding oCoding = new ASCIIEncoding();
                        // Append mode creates the file, since this branch runs only when it does
                        // not exist.
                        FileStream fs = new FileStream(APPLICATIONDATAFOLDER + "\\UserList.lst", FileMode.Append, FileAccess.Write, FileShare.None);
                        BinaryWriter writer = new BinaryWriter(fs);

                        writer.Write(oCoding.GetBytes("<<<<"));
                        writer.Write(oCoding.GetBytes(m_AdminUser.UserID));
                        writer.Write(oCoding.GetBytes("\r\n"));
                        byte[] byData = oCoding.GetBytes(m_AdminUser.Psword);
                        byte[] outData = this.DeAndEncrypt(byData, 0, byData.Length);
                        writer.Write(outData);
                        writer.Write(oCoding.GetBytes("\r\n"));
                        writer.Write((byte)1);
                        writer.Write(m_AdminUser.Level);
                        writer.Write(m_AdminUser.ExpDate.ToOADate());
                        writer.Write(0);
                        writer.Write(m_AdminUser.Retries);
                        byData = BitConverter.GetBytes(m_AdminUser.AutoLogoutTime);
                        writer.Write(byData);
                        byData = oCoding.GetBytes(m_AdminUser.OldPsword);
                        outData = this.DeAndEncrypt(byData, 0, byData.Length);
                        writer.Write(outData);
                        writer.Write(oCoding.GetBytes("\r\n"));
                        writer.Write(oCoding.GetBytes("\r\n"));
                        writer.Write(oCoding.GetBytes("\r\n"));
                        writer.Write(oCoding.GetBytes(">>>>"));
                        writer.Close();
                        fs.Close();
                    }
                }
                catch
                {
                }

                // Access level 0 goes straight to the data tab. Otherwise the data tab is opened
                // only for a user already logged in, and everyone else lands on the login page.
                if (AccessLevel == 0)
                {
                    viewTabControl.SelectedIndex = 1;
                    viewTabControl.SelectedTab = dttabPage;
                    datatabControl.SelectedIndex = 1;
                }
                else
                {
                    if (m_Loggedin)
                    {
                        viewTabControl.SelectedIndex = 1;
                        viewTabControl.SelectedTab = dttabPage;
                        datatabControl.SelectedIndex = 1;
                    }
                    else
                    {
                        viewTabControl.SelectedIndex = 0;
                        viewTabControl.SelectedTab = logintabPage;
                    }
                }


                // The starting tabs are recorded so later tab changes have a previous selection to
                // refer back to.
                PreviouseDataTabIndex = datatabControl.SelectedIndex;
                PreviouseTagPage = viewTabControl.SelectedTab;

                statisticsTabControl.Size = new Size(880, 436);

                // The four per-channel control arrays are walked with the scale array's length,
                // and each control is added both as a child control and as a list item.
                for (i = 0; i < ChannelsScaleBox.Length; i++)
                {
                    channelsScalelistBox.Controls.Add(ChannelsScaleBox[i]);
                    channelsScalelistBox.Items.Add(ChannelsScaleBox[i]);

                    channelstracelistBox.Controls.Add(ChannelsTraceBox[i]);
                    channelstracelistBox.Items.Add(ChannelsTraceBox[i]);

                    channelsgridlinelistBox.Controls.Add(ChannelsGridlineBox[i]);
                    channelsgridlinelistBox.Items.Add(ChannelsGridlineBox[i]);

                    cursorvalslistBox.Controls.Add(ChannelsCursorValLabel[i]);
                    cursorvalslistBox.Items.Add(ChannelsCursorValLabel[i]);
                }

                if (AccessLevel == 0)
                {
                    // Example: a memory load of 40 plus a Max_RecordDataChart of 30 gives 70,
                    // which is capped to 65. After that, the sample data file is loaded and
                    // recorded as the opened file.
                    GlobalMemoryStatus(ref MemoryStatus);
                    m_MaximumMemoryLoad = (int)MemoryStatus.dwMemoryLoad + Max_RecordDataChart;
                    if (m_MaximumMemoryLoad > 65)
                    {
                        m_MaximumMemoryLoad = 65;
                    }

                    string fileName = (AppPath + "\\SampleData\\Sample18A.dat");
                    DecodeDemo(fileName);
                    fileNameEditBox.Text = "Sample18A.dat";
                    m_MaxMinChannelS.FileName = "Sample18A.dat";
                    m_FileOpened = fileName;
                }

                // The activity hook reports mouse events to m_activeHook_OnMouseEvent. The
                // auto-logout timer starts disabled, and because it is a System.Timers timer,
                // Elapsed is raised on a thread-pool thread.
                m_activeHook = new ActivityHook();
                m_activeHook.OnMouseEvent += new MouseEventHandler(m_activeHook_OnMouseEvent);

                AutoLogoutTimer = new System.Timers.Timer();
                AutoLogoutTimer.Enabled = false;
                AutoLogoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(AutoLogoutTimer_Elapsed);

                // The status label and progress bar are created hidden along the bottom edge,
                // anchored so they follow the form when it is resized.
                m_statuslable = new System.Windows.Forms.Label();
                m_statuslable.Location = new System.Drawing.Point(5, 600);
                m_statuslable.Size = new System.Drawing.Size(37, 13);
                m_statuslable.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                m_statuslable.AutoSize = true;
                m_statuslable.Visible = false;
                this.Controls.Add(m_statuslable);

                m_statusprogressbar = new ProgressBar();
                m_statusprogressbar.Location = new System.Drawing.Point(112, 600);
                m_statusprogressbar.Size = new Size(831, 16);
                m_statusprogressbar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                m_statusprogressbar.Visible = false;
                this.Controls.Add(m_statusprogressbar);

                picturesizecomboBox.SelectedIndex = 1;
                exportFormatcomboBox.SelectedIndex = 0;
                reportIntervalcomboBox.SelectedIndex = 0;

                LoadDC6000DefLang();

                if (System.IO.File.Exists(APPLICATIONDATAFOLDER + m_DeviceLoginName))
                {
                    ReadDeviceLogin();
                }
                // At most 30 device logins are listed, stopping at the first empty IP, so entries
                // are expected to be packed from the start. Both combos receive the same list, and
                // the first entry is selected when any exist.
                for (i = 0; i < 30; i++)
                {
                    if (m_DeviceLogin[i].ip == "")
                    {
                        break;
                    }
                    ftpipcomboBox.Items.Add(m_DeviceLogin[i].ip);
                    deviceipcomboBox.Items.Add(m_DeviceLogin[i].ip);
                }
                if (ftpipcomboBox.Items.Count > 0)
                {
                    ftpipcomboBox.SelectedIndex = 0;
                }
                if (deviceipcomboBox.Items.Count > 0)
                {
                    deviceipcomboBox.SelectedIndex = 0;
                }
                m_DefColor = devicefiletreeView.BackColor;
                m_HightLightColor = Color.FromArgb(0xEEE31A);

                // The cursor-mode menu items start hidden, with the XY mode checked as the
                // default.
                datatextmenuItem.Visible = false;
                cursorXYmenu.Visible = false;
                cursorPeriodMenu.Visible = false;
                cursorPeakMenu.Visible = false;
                allpointscursormenuItem.Visible = false;

                cursorXYmenu.Checked = true;
                cursorPeakMenu.Checked = false;
                cursorPeriodMenu.Checked = false;
                allpointscursormenuItem.Checked = false;

                // The tag grid is placed at the top-left of the data tab page and starts hidden.
                m_TagGrid.Location = new System.Drawing.Point(0, 0);
                m_TagGrid.Size = new Size(728, 467);
                m_TagGrid.Visible = false;
                dataTabPage.Controls.Add(this.m_TagGrid);

                // Log.dat is copied from the application folder only when the data folder lacks it
                // and the source exists, so an existing copy is never overwritten.
                if (!System.IO.File.Exists(APPLICATIONDATAFOLDER + "\\Log.dat") && System.IO.File.Exists(AppPath + "\\Log.dat"))
                {
                    System.IO.File.Copy(AppPath + "\\Log.dat", APPLICATIONDATAFOLDER + "\\Log.dat");
                }

                m_MachineName = Environment.MachineName;


            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
		}
        /// <summary>
        /// Lets queued window messages, such as repaints, be processed while the form is being
        /// resized.
        /// </summary>
        private void MainForm_Resize(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
        }
	}
}
