/*
 * Handles the record tab's button and the data and OPC tab controls of the main form. The record
 * button fills the shared m_DeviceManagers list from OpcServers or m_ModbusDeviceMgrServer,
 * depending on m_ClientUsed, and shows the RecordWidget dialog. On OK it copies the chosen
 * settings into a new RecordInfoCtl, adds it to the right of recordPageTopPanel and stores it in
 * the first free m_RecordDataCharts slot. It then registers the device either in
 * m_RecordOpcServers with three tags per channel, or through DoRecodWgtForModbus in
 * m_ModbusDeviceMgrServer, and starts supervisizetimer. The two tab handlers send users without
 * the needed level back to the tab index saved from the previous change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

using NDI.SLIKDAC.Interop;
using System.Timers;
using System.Resources;

using System.DirectoryServices;
using System.Management;
using System.Net.Sockets;

using System.Threading;


using System.Security.Cryptography;
using Microsoft.Win32;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Event Handlers
		private void recordwgtBtn_Click(object sender, System.EventArgs e)
		{
			// Access is refused only for a user found in PasswordList (index 0 or above) who is
			// Active and has Level 0; a negative m_userIndex or an inactive entry lets the click
			// through.
			if (m_userIndex >= 0)
			{
				if(((S_Password)PasswordList[m_userIndex]).Active)
				{
					if(((S_Password)PasswordList[m_userIndex]).Level == 0)
					{
						const string msgTitle = "No Access";				
						MessageBoxButtons msgBtn = MessageBoxButtons.OK;

						MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.",msgTitle,msgBtn,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
						return;
					}
				}
			}
            try
            {
                // The button stays disabled until the end of the method, so a second dialog can't
                // be opened while this one is handled.
                recordwgtBtn.Enabled = false;

                // Entries that still hold a Path are blanked first, because the refill below packs
                // new entries from index 0 and would otherwise leave old ones after the last new
                // entry.
                for (int i = 0; i < m_DeviceManagers.Length; i++)
                {
                    if (m_DeviceManagers[i].Path != null)
                    {
                        m_DeviceManagers[i].Path = null;
                        m_DeviceManagers[i].Description = null;
                        m_DeviceManagers[i].UpdateRate = 0;
                    }
                }
                // count is the next free m_DeviceManagers entry. With OpcServers IDs 255, 3 and 7,
                // only the last two are copied, to entries 0 and 1.
                int count = 0;
                if (m_ClientUsed == "NORDY")
                {
                    for (int i = 0; i < MainForm.OpcServers.Length; i++)
                    {
                        // ServerID 255 is how an unused OpcServers slot is marked; the same value
                        // marks a free slot in m_RecordOpcServers further down.
                        if (MainForm.OpcServers[i].ServerID != 255)
                        {
                            m_DeviceManagers[count].Path = MainForm.OpcServers[i].Path;
                            m_DeviceManagers[count].Description = MainForm.OpcServers[i].Description;
                            m_DeviceManagers[count].UpdateRate = MainForm.OpcServers[i].UpdateRate;
                            count++;
                        }
                    }
                }
                else if(MainForm.m_ClientUsed == "MODBUS")
                {
                    for (int i = 0; i < m_ModbusDeviceMgrServer.Length; i++)
                    {
                        // An empty IP marks an unused Modbus server slot. UpdateRate isn't copied
                        // here, so blanked entries keep the 0 set above.
                        if (m_ModbusDeviceMgrServer[i].IP != "")
                        {
                            m_DeviceManagers[count].Path = m_ModbusDeviceMgrServer[i].IP;
                            m_DeviceManagers[count].Description = m_ModbusDeviceMgrServer[i].Description;
                            count++;
                        }
                    }
                }

                // The device list is built before this dialog is shown. Its settings are read back
                // only when it returns OK; on any other result it is just disposed.
                RecordWidget recordWgt = new RecordWidget();
                recordWgt.RecordWidgetLanguageChange();

                if (recordWgt.ShowDialog() == DialogResult.OK)
                {
                    RecordInfoCtl recordctl = new RecordInfoCtl();
                    recordctl.RecordInfoCtlLanguageChange();

                    // The settings are copied field by field into the control's own m_recordWgt
                    // because recordWgt is disposed once this block ends.
                    recordctl.m_recordWgt.m_DevicePath = recordWgt.m_DevicePath;
                    recordctl.m_recordWgt.m_DeviceDescription = recordWgt.m_DeviceDescription;
                    recordctl.m_recordWgt.m_DeviceRate = recordWgt.m_DeviceRate;
                    recordctl.m_recordWgt.m_ManualStart = recordWgt.m_ManualStart;
                    recordctl.m_recordWgt.m_AutoStart = recordWgt.m_AutoStart;
                    recordctl.m_recordWgt.m_RecordFile = recordWgt.m_RecordFile;
                    recordctl.m_recordWgt.m_RecordOn = recordWgt.m_RecordOn;
                    recordctl.m_recordWgt.m_RecordStartTime = recordWgt.m_RecordStartTime;
                    recordctl.m_recordWgt.m_RecordStopTime = recordWgt.m_RecordStopTime;
                    recordctl.m_recordWgt.m_RecordRate = recordWgt.m_RecordRate;
                    recordctl.m_recordWgt.m_RecordAlarms = recordWgt.m_RecordAlarms;


                    // StopBtnClickTime is set ten years after the scheduled stop, so a stop time
                    // of 1 March of one year gives 1 March ten years later.
                    DateTime stopTime = recordctl.m_recordWgt.m_RecordStopTime;
                    recordctl.StopBtnClickTime = stopTime.AddYears(10);


                    // Channels are appended in dialog order, while colours are copied for all
                    // MaxChannels entries, whether or not the channel was chosen.
                    for (int i = 0; i < recordWgt.m_RecordChannels.Count; i++)
                    {
                        recordctl.m_recordWgt.m_RecordChannels.Add(recordWgt.m_RecordChannels[i]);
                    }
                    for (int i = 0; i < MaxChannels; i++)
                    {
                        recordctl.m_recordWgt.m_RecordChannelVals[i].chanColor = recordWgt.m_RecordChannelVals[i].chanColor;
                    }

                    if (m_ClientUsed == "NORDY")
                    {
                            string[] OPCServerIDs = null;

                            // The device path is passed to GetOPCServers, and only the first
                            // returned ID is used, as appID at the slot claimed below. An empty
                            // result shows a message, frees both objects and re-enables the button
                            // before returning.
                            OPCServerIDs = m_DeviceOPCServer.GetOPCServers(Convert.ToString(recordctl.m_recordWgt.m_DevicePath));

                            this.Cursor = Cursors.Default;

                            if (OPCServerIDs.Length == 0)
                            {
                                const string msgTitle = "No Connection";
                                MessageBoxButtons msgBtn = MessageBoxButtons.OK;

                                MessageBox.Show("Can't get the OPC server. Please make sure the device is connected and try again.", msgTitle, msgBtn, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                recordctl.Dispose();
                                recordctl = null;
                                recordWgt.Dispose();
                                recordWgt = null;
                                recordwgtBtn.Enabled = true;
                                return;
                            }
                    

                            // Layout is suspended while the new control is placed, and
                            // ResumeLayout(false) skips an immediate layout pass; DoEvents then
                            // lets the panel paint before the slower bookkeeping.
                            recordPageTopPanel.SuspendLayout();

                            // maxx ends as the rightmost edge of all controls on the panel.
                            // Controls at X 2, width 300 and X 322, width 300 give 622, so the new
                            // control goes to X 642, Y 2.
                            int maxx = 0;
                            int curmaxx = 0;
                            for (int i = 0; i < this.recordPageTopPanel.Controls.Count; i++)
                            {
                                curmaxx = this.recordPageTopPanel.Controls[i].Location.X + this.recordPageTopPanel.Controls[i].Width;

                                if (maxx < curmaxx)
                                {
                                    maxx = curmaxx;
                                }
                            }
                            if (recordctl.m_recordWgt.RecordStartTime > DateTime.Now)
                            {
                                recordctl.stopbtn.Enabled = true;
                                recordctl.stopbtn.Enabled = true;
                            }
                            else
                            {
                                recordctl.startbtn.Enabled = false;
                                recordctl.stopbtn.Enabled = false;
                            }
                            recordctl.Location = new Point(maxx + 20, 2);

                            this.recordPageTopPanel.Controls.Add(recordctl);
                            this.recordPageTopPanel.ResumeLayout(false);
                            Application.DoEvents();

                            int index;
                            // The control takes the first null m_RecordDataCharts slot and keeps
                            // that slot number in m_index.
                            for (index = 0; index < m_RecordDataCharts.Length; index++)
                            {
                                if (m_RecordDataCharts[index] == null)
                                {
                                    recordctl.m_index = index;

                                    m_RecordDataCharts[index] = recordctl;

                                    break;
                                }
                            }

                            // Manual start turns the auto-record timer off. Auto start turns it on
                            // only when at least one channel was chosen, and with neither flag set
                            // the timer is left as the control created it.
                            if (m_RecordDataCharts[index].m_recordWgt.m_ManualStart == true)
                            {
                                m_RecordDataCharts[index].autoRecordtimer.Enabled = false;
                            }


                            if (m_RecordDataCharts[index].m_recordWgt.m_AutoStart == true && m_RecordDataCharts[index].m_recordWgt.m_RecordChannels.Count > 0)
                            {
                                m_RecordDataCharts[index].autoRecordtimer.Enabled = true;
                            }



                            int index1;
                            // The first slot marked 255 is claimed by setting its ServerID to its
                            // own index, so it no longer counts as free.
                            for (index1 = 0; index1 < m_RecordOpcServers.Length; index1++)
                            {
                                if (m_RecordOpcServers[index1].ServerID == 255)
                                {
                                    m_RecordOpcServers[index1].ServerID = (byte)index1;

                                    break;
                                }
                            }

                            m_RecordOpcServers[index1].appID = OPCServerIDs[0];
                            m_RecordOpcServers[index1].Path = recordctl.m_recordWgt.m_DevicePath;
                            m_RecordOpcServers[index1].Description = recordctl.m_recordWgt.m_DeviceDescription;
                            m_RecordOpcServers[index1].UpdateRate = recordctl.m_recordWgt.m_DeviceRate;

                            // tagIndex starts at the first OpcItem whose TagName is empty; new
                            // tags are written from there in a row.
                            int tagIndex = 0;
                            for (int i = 0; i < Max_RecordOpcItems; i++)
                            {
                                if (m_RecordOpcServers[index1].OpcItem[i].TagName == "")
                                {
                                    tagIndex = i;

                                    break;
                                }
                            }

                            // Each new channel adds three tags, CombA, CombB and CombC. With
                            // channels "1" and "2" and tagIndex 0, items 0 to 5 are filled. A
                            // channel whose CombA tag is already present is skipped and tagIndex
                            // doesn't move.
                            for (int i = 0; i < recordctl.m_recordWgt.m_RecordChannels.Count; i++)
                            {
                                bool alreadyExisted = false;
                                String tagCombA = "Channel.CombA_" + (String)recordctl.m_recordWgt.m_RecordChannels[i];
                                String tagCombB = "Channel.CombB_" + (String)recordctl.m_recordWgt.m_RecordChannels[i];
                                String tagCombC = "Channel.CombC_" + (String)recordctl.m_recordWgt.m_RecordChannels[i];

                                for (int j = 0; j < Max_RecordOpcItems; j++)
                                {
                                    if (m_RecordOpcServers[index1].OpcItem[j].TagName == tagCombA)
                                    {
                                        alreadyExisted = true;

                                        break;
                                    }
                                }

                                if (!alreadyExisted)
                                {
                                    m_RecordOpcServers[index1].OpcItem[tagIndex++].TagName = tagCombA;
                                    m_RecordOpcServers[index1].OpcItem[tagIndex++].TagName = tagCombB;
                                    m_RecordOpcServers[index1].OpcItem[tagIndex++].TagName = tagCombC;
                                }
                            }
                    }
                    else if (MainForm.m_ClientUsed == "MODBUS")
                    {
                        bool deviceIsConnected;
                        deviceIsConnected = true;
                        for (int i = 0; i < m_ModbusDeviceMgrServer.Length; i++)
                        {
                            if (m_ModbusDeviceMgrServer[i].IP == recordctl.m_recordWgt.m_DevicePath && m_ModbusDeviceMgrServer[i].RunningType != 0)
                            {
                                break;
                            }
                        }

                        if (deviceIsConnected == false)
                        {
                            recordctl.Dispose();
                            recordctl = null;
                            recordWgt.Dispose();
                            recordWgt = null;
                            recordwgtBtn.Enabled = true;
                            return;
                        }
                        // The panel placement, chart slot and Modbus device entry are handled in
                        // DoRecodWgtForModbus.
                        DoRecodWgtForModbus(recordctl);
                    }
                    // The supervision timer is switched on the first time a recording control is
                    // added; later additions leave it running.
                    if (supervisizetimer.Enabled == false)
                    {
                        supervisizetimer.Enabled = true;
                    }
                }
                recordWgt.Dispose();
                recordWgt = null;
            }
            catch (Exception err)
            {
                // Every failure in this method is caught and reported, so the button is always
                // re-enabled below.
                string msg = err.Message;
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
			
			recordwgtBtn.Enabled = true;
		}

        /// <summary>
        /// Tries a Modbus TCP exchange with the device at ip on port 502 and returns true only if
        /// the reply carries the function code that was sent. A failed connect shows the exception
        /// message and returns false without sending anything.
        /// </summary>
        private bool IsDeviceConnectedByModbus(string ip)
        {
            bool bConnected = false;
            MyModbus myModbus = new MyModbus();
            TcpClient tcpClient = new TcpClient();
            NetworkStream networkStream = null;
            bool bCanWrite = false;
            try
            {
                tcpClient.Connect(ip, 502);
                networkStream = tcpClient.GetStream();
                bCanWrite = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                bConnected = false;
            }
            if (bCanWrite)
            {
                // A Modbus TCP read request is 12 bytes: a 7-byte header followed by function
                // code, start address and count, which is why exactly 12 bytes are written.
                byte[] addsend = myModbus.CreateModbusReadHeader(MainForm.fctReadInputRegister, 4361, 18);
                byte[] recvData = new byte[2150];
                // Any bytes already waiting are read off first, so the reply read after the
                // request isn't mixed with older data.
                int readLength = tcpClient.Available;
                if (readLength > 0)
                {
                    networkStream.Read(recvData, 0, readLength);
                }
                networkStream.Write(addsend, 0, 12);
                networkStream.Flush();
                // The reply is read after a fixed 2-second wait, and only the bytes Available at
                // that moment are taken.
                Thread.Sleep(2000);
                //receive
                readLength = tcpClient.Available;
                networkStream.Read(recvData, 0, readLength);
                // Byte 7 is the first byte after the 7-byte Modbus TCP header, which is the
                // function code of the reply.
                if (recvData[7] != MainForm.fctReadInputRegister)
                {
                    MessageBox.Show("This is not the proper device to connect to.");
                    bConnected = false;
                }
                else
                {
                    bConnected = true;
                }
                try
                {
                    // A second one-register read is sent with a 100 ms wait, and any exception
                    // from it is discarded, so the result set above still stands.
                    addsend = myModbus.CreateModbusReadHeader(MainForm.fctReadInputRegister, 1, 1);
                    networkStream.Write(addsend, 0, addsend.Length);
                    Thread.Sleep(100);
                }
                catch { }
                networkStream.Flush();
                tcpClient.Close();
                networkStream.Close();
                networkStream.Dispose();
                myModbus.Dispose();
                
            }
            return bConnected;
            
        }
        /// <summary>
        /// Does the placement and slot steps of the record button handler for a Modbus device, then
        /// finds or creates the device's entry in m_ModbusDeviceMgrServer and marks it as
        /// recording.
        /// </summary>
        private void DoRecodWgtForModbus(RecordInfoCtl recordctl)
        {
            recordPageTopPanel.SuspendLayout();

            int index;
            int maxx = 0;
            int curmaxx = 0;
            // As in the handler, the new control goes 20 pixels to the right of the rightmost
            // existing control on the panel.
            for (int i = 0; i < this.recordPageTopPanel.Controls.Count; i++)
            {
                curmaxx = this.recordPageTopPanel.Controls[i].Location.X + this.recordPageTopPanel.Controls[i].Width;

                if (maxx < curmaxx)
                {
                    maxx = curmaxx;
                }
            }
            if (recordctl.m_recordWgt.RecordStartTime > DateTime.Now)
            {
                recordctl.stopbtn.Enabled = true;
                recordctl.stopbtn.Enabled = true;
            }
            else
            {
                recordctl.startbtn.Enabled = false;
                recordctl.stopbtn.Enabled = false;
            }
            recordctl.Location = new Point(maxx + 20, 2);

            this.recordPageTopPanel.Controls.Add(recordctl);
            this.recordPageTopPanel.ResumeLayout(false);
            Application.DoEvents();

            for (index = 0; index < m_RecordDataCharts.Length; index++)
            {
                if (m_RecordDataCharts[index] == null)
                {
                    recordctl.m_index = index;

                    m_RecordDataCharts[index] = recordctl;

                    break;
                }
            }

            if (m_RecordDataCharts[index].m_recordWgt.m_ManualStart == true)
            {
                m_RecordDataCharts[index].autoRecordtimer.Enabled = false;
            }


            if (m_RecordDataCharts[index].m_recordWgt.m_AutoStart == true && m_RecordDataCharts[index].m_recordWgt.m_RecordChannels.Count > 0)
            {
                m_RecordDataCharts[index].autoRecordtimer.Enabled = true;
            }
            ///////this part is different from Nordy.
            bool deviceHaveRecord = false;
            int deviceIndex = -1;
            // An existing entry with the same IP is reused, and only then are its fields left
            // untouched. Otherwise the first entry with an empty IP is taken.
            for (int i = 0; i < MainForm.m_ModbusDeviceMgrServer.Length; i++)
            {
                if (MainForm.m_ModbusDeviceMgrServer[i].IP == recordctl.m_recordWgt.m_DevicePath)
                {
                    deviceHaveRecord = true;
                    deviceIndex = i;
                    break;
                }
            }
            if (!deviceHaveRecord)
            {
                for (int i = 0; i < m_ModbusDeviceMgrServer.Length; i++)
                {
                    if (m_ModbusDeviceMgrServer[i].IP == "")
                    {
                        deviceIndex = i;
                        break;
                    }
                }
            }
            m_ModbusDeviceMgrServer[deviceIndex].IsRecording = true;
            if (!deviceHaveRecord)
            {
                // A new entry takes its UpdateRate from the record rate chosen in the dialog, not
                // from the device rate.
                m_ModbusDeviceMgrServer[deviceIndex].IP = recordctl.m_recordWgt.m_DevicePath;
                m_ModbusDeviceMgrServer[deviceIndex].Description = recordctl.m_recordWgt.m_DeviceDescription;
                m_ModbusDeviceMgrServer[deviceIndex].UpdateRate = recordctl.m_recordWgt.m_RecordRate;
            }
            
        }
        private void datatabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Print buttons are enabled only when a statistics page is selected; later steps
            // choose the search button and checkbox states.
            if (((TabControl)sender).SelectedIndex == 0)		// Statistics Tab is selected
            {
                if (statisticsTabControl.SelectedTab != null)
                {
                    this.printtablebtn.Enabled = true;
                    this.printPreviewbtn.Enabled = true;
                }
                else
                {
                    this.printtablebtn.Enabled = false;
                    this.printPreviewbtn.Enabled = false;
                }

                // AccessLevel 1 can't open this tab. Setting SelectedIndex back to
                // PreviouseDataTabIndex raises this event again for the restored tab before the
                // message is shown.
                if (AccessLevel == 1)
                {
                    Application.DoEvents();
                    ((TabControl)sender).SelectedIndex = PreviouseDataTabIndex;
                    const string msgTitle = "No Access";
                    MessageBoxButtons msgBtn = MessageBoxButtons.OK;

                    MessageBox.Show("Function is not available in Lite version.", msgTitle, msgBtn, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (statisticsTabControl.TabPages.Count > 0)
                {
                    // The search button stays off for the "Summary" page and is on for every other
                    // statistics page.
                    if (statisticsTabControl.SelectedTab.Name != "Summary")
                    {
                        this.searchButton.Enabled = true;
                    }
                    else
                    {
                        this.searchButton.Enabled = false;
                    }

                    this.synchronizecheckBox.Visible = true;
                }
                else
                {
                    this.searchButton.Enabled = false;

                    this.synchronizecheckBox.Visible = false;

                }


                if (statisticsTabControl.TabPages.Count == 0)
                {
                    return;
                }

                string chan = statisticsTabControl.SelectedTab.Name;

                if (chan == "Summary")
                {
                    return;
                }

                // The channel number is the text after the last space in the page name, so a page
                // named "Channel 3" gives index 2. A name with no space is converted whole.
                string chanIndex = chan.Substring(chan.LastIndexOf(' ') + 1); ;
                int channelIndex = Convert.ToInt16(chanIndex) - 1;

                // The edit box shows the channel's colour and tag for the selected page, and the
                // method returns before the reset steps at the end.
                chanEditbox.BackColor = ChannelsProperty[channelIndex].chanColor;
                chanEditbox.Text = chan + ": " + ChannelTags[channelIndex];
                return;
            }
            else if (((TabControl)sender).SelectedIndex == 1)		// Charts Tab is selected
            {
                this.printtablebtn.Enabled = true;
                this.printPreviewbtn.Enabled = true;


                if (AccessLevel == 1)
                {
                    Application.DoEvents();
                    ((TabControl)sender).SelectedIndex = PreviouseDataTabIndex;
                    const string msgTitle = "No Access";
                    MessageBoxButtons msgBtn = MessageBoxButtons.OK;

                    MessageBox.Show("Function is not available in Lite version.", msgTitle, msgBtn, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    this.synchronizecheckBox.Visible = true;
                }
            }
            else
            {
                this.printtablebtn.Enabled = true;
                this.printPreviewbtn.Enabled = true;

                this.synchronizecheckBox.Visible = false;
            }

            // For every path that reaches here, the search button and channel box are reset, and
            // the new index is saved so a later refusal can return to it.
            this.searchButton.Enabled = false;

            chanEditbox.Text = "";
            chanEditbox.BackColor = System.Drawing.Color.OldLace;
            chanEditbox.ContextMenu = dummyContextMenu;
            PreviouseDataTabIndex = ((TabControl)sender).SelectedIndex;
        }

        private void opctabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When the user is logged out, only tab 1 may be selected; any other choice goes back
            // to the previous index and asks the user to log in again.
            if (IsUserLoggedOut())
            {
                if (opctabControl.SelectedIndex == 1)
                {
                    PreviouseOpcTabIndex = 1;
                }
                else if (opctabControl.SelectedIndex != PreviouseOpcTabIndex)
                {
                    opctabControl.SelectedIndex = PreviouseOpcTabIndex;

                    ShowReLoginMsg();
                }

                Application.DoEvents();
                ReinitializeLoginPanel();
            }
            else
            {
                try
                {
                    // When logged in, a Level 0 user can stay only on tab 1; choosing another tab
                    // reverts to PreviouseOpcTabIndex and shows the access message.
                    if (((TabControl)sender).SelectedIndex != 1)
                    {
                        if (m_userIndex >= 0)
                        {
                            if (((S_Password)PasswordList[m_userIndex]).Active)
                            {
                                if (((S_Password)PasswordList[m_userIndex]).Level == 0)
                                {
                                    ((TabControl)sender).SelectedIndex = PreviouseOpcTabIndex;

                                    const string msgTitle = "No Access";
                                    MessageBoxButtons msgBtn = MessageBoxButtons.OK;

                                    MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", msgTitle, msgBtn, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                                    Application.DoEvents();

                                    return;
                                }
                            }
                        }
                    }
                    // The index is saved only after the checks pass, so a refused change keeps the
                    // last allowed tab. Any exception in this block is discarded.
                    PreviouseOpcTabIndex = ((TabControl)sender).SelectedIndex;
                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
