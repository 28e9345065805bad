/*
 * Lists the project files in the application folder and switches the running project when the user
 * picks one. On every drop-down, the project list is rebuilt from the *.prj files in AppPath; item
 * 0 is always the "(Select A File)" placeholder. Choosing the placeholder stops the active OPC or
 * Modbus device-manager connections and sets the run buttons back to Run. Choosing a file does the
 * same teardown, then disposes every widget's child controls and clears all widget lists. It then
 * checks the file's connection type, asks through ProjectIPDlg whether to only load or also run,
 * and loads it with LoadProjectFileToWidget.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace Navigator6000
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Rebuilds the combo's items from scratch each time the list opens, so files added to or
        /// removed from the folder since the last opening show up.
        /// </summary>
        private void projectscomboBox_DropDown(object sender, EventArgs e)
        {
            // Any exception here ends the rebuild silently, leaving whatever items were added so
            // far; ResumeLayout is then skipped.
            try
            {
                (sender as ComboBox).SuspendLayout();
                (sender as ComboBox).Items.Clear();
                (sender as ComboBox).Items.Add("(Select A File)");

                // One XmlDocument is reused for every file; each Load replaces the previous
                // content. A null XmlResolver keeps the parser from fetching external DTDs or
                // entities referenced by a file.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string[] files = Directory.GetFiles(AppPath, "*.prj");
                // file holds the bare file names, in the same order as the full paths in files.
                string[] file = new string[files.Length];
                for (int i = 0; i < files.Length; i++)
                {
                    // Takes the text after the last directory separator, e.g. a path ending in
                    // "\proj\line1.prj" gives "line1.prj".
                    file[i] = files[i].Substring(files[i].LastIndexOf(Path.DirectorySeparatorChar) + 1);

                    // Compares each item already in the list with the full path files[i]; on a
                    // match the file is passed over by jumping to TheNext.
                    for (int j = 0; j < (sender as ComboBox).Items.Count; j++)
                    {
                        if ((sender as ComboBox).Items[j].ToString() == files[i])
                            goto TheNext;
                    }
                    // blank.prj is listed without being opened or checked for a Type tag.
                    if (file[i] == "blank.prj")
                        (sender as ComboBox).Items.Add(file[i]);
                    else
                    {
                        // A file that fails to parse, or has no /HeadTag/Type node (TypeTag is
                        // then null), throws; the empty catch leaves that file out of the list.
                        try
                        {
                            doc.Load(files[i]);
                            XmlNode TypeTag = doc.SelectSingleNode("/HeadTag/Type");
                            string theType = TypeTag.InnerText;
                            // Only files whose Type text is exactly "ProjectFile" (case-sensitive)
                            // are offered.
                            if (theType == "ProjectFile")
                                (sender as ComboBox).Items.Add(file[i]);
                        }
                        catch { }
                    }
                // Label target for the duplicate check; the empty statement is needed because a
                // label must precede a statement.
                TheNext:
                    //do nothing....... just moving to the next file
                    ;
                }
                (sender as ComboBox).ResumeLayout(false);
                (sender as ComboBox).Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Index 0 (the placeholder) closes the current project; any other index closes it and
        /// loads the chosen file. The access-level check at the end runs after both branches,
        /// unless a branch returns early.
        /// </summary>
        private void projectscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;
            // Set when at least one Modbus slot had its receiving stopped, so the three-second
            // wait below happens once for all slots rather than once per slot.
            bool NeedTimeToStopModbusDeviceManager = false;
            int theIndex = projectscomboBox.SelectedIndex;
            try
            {
                // The wait cursor is reset on every early return below as well as at the end,
                // because those returns skip the reset at the end.
                this.Cursor = Cursors.WaitCursor;

                switch (theIndex)
                {
                    case 0:
                        {
                            // With no project selected there is nothing to delete.
                            deleteProjectBtn.Enabled = false;
                            if (m_ClientUsed == "NORDY")
                            {
                                // A ServerID of 255 marks a slot as not in use; only slots in use
                                // are reset, and each is set to 255 afterwards so a second pass
                                // skips it.
                                for (i = 0; i < OpcServers.Length; i++)
                                {
                                    if (OpcServers[i].ServerID != 255)
                                    {
                                        OpcServers[i].ConnectionRetryCount = 0;
                                        // The run button reading "Stop" is taken to mean the
                                        // project is running, so a disconnect is only attempted
                                        // then.
                                        if (runBtn.Text == "Stop")
                                            OpcServers[i].m_MyClient[0]._Disconnect(OpcServers, i, false, false);

                                        OpcServers[i].ServerID = 255;
                                        OpcServers[i].ItemsHT.Clear();
                                        // Items with an empty TagName are treated as already free;
                                        // the others lose their tag, alliance and child items.
                                        for (int z = 0; z < OpcServers[i].OpcItem.Length; z++)
                                        {
                                            if (OpcServers[i].OpcItem[z].TagName != "")
                                            {
                                                OpcServers[i].OpcItem[z].TagName  = "";
                                                OpcServers[i].OpcItem[z].Alliance = "";
                                                OpcServers[i].OpcItem[z].ChildrenItems.Clear();
                                            }
                                        }
                                    }
                                }
                            }
                            else if (m_ClientUsed == "MODBUS")
                            {
                                // Walks a fixed 50 slots of m_ModbusDeviceMgrServer; slots with an
                                // empty IP are unused.
                                for (i = 0; i < 50; i++)
                                {
                                    if (m_ModbusDeviceMgrServer[i].IP != "")
                                    {
                                        // Slots that are also in real-time view or recording keep
                                        // receiving, because those features still need the
                                        // connection; only device-manager-only slots are stopped
                                        // and reinitialised.
                                        if (m_ModbusDeviceMgrServer[i].IsRealTimeView || m_ModbusDeviceMgrServer[i].IsRecording)
                                        {
                                        }
                                        else
                                        {
                                            m_ModbusDeviceMgrServer[i].myModbus.Modbus_ReceiveStop();
                                            ReinitializeModbusServer(m_ModbusDeviceMgrServer, i, false, m_ModbusDeviceMgrServer[i].IsRealTimeView, m_ModbusDeviceMgrServer[i].IsRecording);
                                            NeedTimeToStopModbusDeviceManager = true;
                                        }
                                        // Every used slot leaves device-manager mode, whether or
                                        // not its receiving was stopped.
                                        m_ModbusDeviceMgrServer[i].IsDeviceManager = false;
                                        // Clears only the device-manager bit and keeps the others;
                                        // e.g. if RunningType were 3 and the mask 1, the result
                                        // would be 2.
                                        m_ModbusDeviceMgrServer[i].RunningType &= (byte)(~ModbusRunningDeviceManager);
                                    }
                                }
                                if (NeedTimeToStopModbusDeviceManager)
                                {
                                    // Blocks the UI thread for three seconds to give the stopped
                                    // Modbus receivers time to shut down before anything else is
                                    // done.
                                    Thread.Sleep(3000);
                                    NeedTimeToStopModbusDeviceManager = false;
                                }
                            }
                            // The buttons are put back to the idle "Run" state only when they were
                            // showing "Stop".
                            if (runBtn.Text == "Stop")
                            {
                                runBtn.Text = "Run";
                                runBtn.BackColor = Color.Lime;
                                runwidgetbtn.Text = "Run";
                                runwidgetbtn.BackColor = Color.Lime;
                                filesComboBox.Enabled = true;
                            }
                        }
                        break;
                    default:
                        {
                            // A set SaveProjectBtnClicked flag makes this one selection change do
                            // nothing, and clearing it lets the next change load normally.
                            if (SaveProjectBtnClicked)
                            {
                                SaveProjectBtnClicked = false;
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            // The inner try covers the whole load; its catch below ends a failed
                            // load without a message, and the access-level check still runs
                            // afterwards.
                            deleteProjectBtn.Enabled = true;
                            try
                            {
                                // The current project is torn down first, so by the time the new
                                // file is checked, the old one is already closed.
                                designpageTopPanel.Controls.Clear();
                                if (m_ClientUsed == "NORDY")
                                {
                                    // Same OPC teardown as for the placeholder, see above.
                                    for (i = 0; i < OpcServers.Length; i++)
                                    {
                                        if (OpcServers[i].ServerID != 255)
                                        {
                                            OpcServers[i].ConnectionRetryCount = 0;
                                            if (runBtn.Text == "Stop")
                                                OpcServers[i].m_MyClient[0]._Disconnect(OpcServers, i, false, false);

                                            OpcServers[i].ServerID = 255;
                                            OpcServers[i].ItemsHT.Clear();
                                            for (int z = 0; z < OpcServers[i].OpcItem.Length; z++)
                                            {
                                                if (OpcServers[i].OpcItem[z].TagName != "")
                                                {
                                                    OpcServers[i].OpcItem[z].TagName = "";
                                                    OpcServers[i].OpcItem[z].Alliance = "";
                                                    OpcServers[i].OpcItem[z].ChildrenItems.Clear();
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (m_ClientUsed == "MODBUS")
                                {
                                    // Same Modbus teardown as for the placeholder, see above.
                                    for (i = 0; i < 50; i++)
                                    {
                                        if (m_ModbusDeviceMgrServer[i].IP != "")
                                        {
                                            if (m_ModbusDeviceMgrServer[i].IsRealTimeView || m_ModbusDeviceMgrServer[i].IsRecording)
                                            {
                                            }
                                            else
                                            {
                                                m_ModbusDeviceMgrServer[i].myModbus.Modbus_ReceiveStop();
                                                ReinitializeModbusServer(m_ModbusDeviceMgrServer, i, false, m_ModbusDeviceMgrServer[i].IsRealTimeView, m_ModbusDeviceMgrServer[i].IsRecording);
                                                NeedTimeToStopModbusDeviceManager = true;
                                            }
                                            m_ModbusDeviceMgrServer[i].IsDeviceManager = false;
                                            m_ModbusDeviceMgrServer[i].RunningType &= (byte)(~ModbusRunningDeviceManager);
                                        }
                                    }
                                    if (NeedTimeToStopModbusDeviceManager)
                                    {
                                        Thread.Sleep(3000);
                                        NeedTimeToStopModbusDeviceManager = false;
                                    }
                                }
                                if (runBtn.Text == "Stop")
                                {
                                    runBtn.Text = "Run";
                                    runBtn.BackColor = Color.Lime;
                                    runwidgetbtn.Text = "Run";
                                    runwidgetbtn.BackColor = Color.Lime;
                                    filesComboBox.Enabled = true;
                                    // Unlike the placeholder branch, this branch also re-enables
                                    // adding OPC servers.
                                    btnAddOpcServer.Enabled = true;
                                }
                                serverTV.Nodes.Clear();
                                itemTV.Nodes.Clear();
                                // Child controls are disposed from the last index down because
                                // disposing a child removes it from Controls, which would shift
                                // the indices of a forward loop. The widget objects themselves are
                                // only dropped from the list.
                                for (int i0 = 0; i0 < TheSmallThermometerWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheSmallThermometerWidgets[i0] as SmallThermometerWgt).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheSmallThermometerWidgets[i0] as SmallThermometerWgt).Controls[i1].Dispose();
                                }
                                TheSmallThermometerWidgets.Clear();
                                for (int i0 = 0; i0 < TheThermometerWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheThermometerWidgets[i0] as LargeThermometerWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheThermometerWidgets[i0] as LargeThermometerWidget).Controls[i1].Dispose();
                                }
                                TheThermometerWidgets.Clear();
                                for (int i0 = 0; i0 < TheSmallDigitalWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheSmallDigitalWidgets[i0] as SmallDigitalWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheSmallDigitalWidgets[i0] as SmallDigitalWidget).Controls[i1].Dispose();
                                }
                                TheSmallDigitalWidgets.Clear();
                                for (int i0 = 0; i0 < TheDigitalWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheDigitalWidgets[i0] as LargeDigitalWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheDigitalWidgets[i0] as LargeDigitalWidget).Controls[i1].Dispose();
                                }
                                TheDigitalWidgets.Clear();
                                for (int i0 = 0; i0 < TheSmallDoubleWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheSmallDoubleWidgets[i0] as SmallDisplayDoubleWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheSmallDoubleWidgets[i0] as SmallDisplayDoubleWidget).Controls[i1].Dispose();
                                }
                                TheSmallDoubleWidgets.Clear();
                                for (int i0 = 0; i0 < TheDoubleWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheDoubleWidgets[i0] as LargeDisplayDoubleWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheDoubleWidgets[i0] as LargeDisplayDoubleWidget).Controls[i1].Dispose();
                                }
                                TheDoubleWidgets.Clear();
                                for (int i0 = 0; i0 < TheSmallBarWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheSmallBarWidgets[i0] as SmallBarWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheSmallBarWidgets[i0] as SmallBarWidget).Controls[i1].Dispose();
                                }
                                TheSmallBarWidgets.Clear();
                                for (int i0 = 0; i0 < TheBarWidgets.Count; i0++)
                                {
                                    for (int i1 = (TheBarWidgets[i0] as LargeBarWiget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheBarWidgets[i0] as LargeBarWiget).Controls[i1].Dispose();
                                }
                                TheBarWidgets.Clear();
                                for (int i0 = 0; i0 < TheTrendWidgets.Count; i0++)
                                {
                                    // The Trend_S value is read into ts, its rotate timer
                                    // disposed, and ts written back before the widget's child
                                    // controls are disposed.
                                    TrendWidget.Trend_Struct ts = (TheTrendWidgets[i0] as TrendWidget).Trend_S;
                                    ts.RotateTimer.Dispose();
                                    (TheTrendWidgets[i0] as TrendWidget).Trend_S = ts;
                                    for (int i1 = (TheTrendWidgets[i0] as TrendWidget).Controls.Count - 1; i1 >= 0; i1--)
                                        (TheTrendWidgets[i0] as TrendWidget).Controls[i1].Dispose();
                                }
                                TheTrendWidgets.Clear();

                                // blank.prj stops here with the old project already cleared, so
                                // choosing it leaves an empty design page; filesComboBox is reset
                                // to its first entry.
                                if (projectscomboBox.SelectedItem.ToString() == "blank.prj")
                                {
                                    filesComboBox.SelectedIndex = 0;
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                string theFullPath = projectscomboBox.Items[theIndex].ToString();
                                // Only the bare file name is kept in the combo, so the full path
                                // is rebuilt from AppPath.
                                theFullPath = AppPath + "\\" + theFullPath;
                                XmlDocument doc = new XmlDocument();
                                doc.XmlResolver = null;
                                doc.Load(theFullPath);

                                // A file with no Connection tag is treated as a NORDY (OPC) project.
                                string theConnection = "NORDY";
                                XmlNode ConnectionTag = doc.SelectSingleNode("/HeadTag/Connection");
                                if (ConnectionTag != null)
                                {
                                    theConnection = ConnectionTag.InnerText;
                                    theConnection = theConnection.ToUpper();
                                }
                                // The match is a substring test on the upper-cased value, e.g. a
                                // file Connection of "modbus" passes when m_ClientUsed is "MODBUS"
                                // and is rejected when it is "NORDY".
                                if (!theConnection.Contains(m_ClientUsed))
                                {
                                    MessageBox.Show("The connection type in the file does not match the one that is used in the application. File not loaded.");
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                ProjectIPDlg _ProjectIPsDlg = new ProjectIPDlg();
                                _ProjectIPsDlg.ChangeLanguage();
                                _ProjectIPsDlg.m_Fname = theFullPath;
                                // The text of the first child of each S_erver node is taken as
                                // that server's IP and stored both in the dialog's combo and in
                                // m_IPs at the same position.
                                XmlNodeList toplevelNodes = doc.SelectNodes("/HeadTag/Servers/S_erver");
                                i = 0;
                                foreach (XmlNode node in toplevelNodes)
                                {
                                    string ThisIP = node.ChildNodes.Item(0).InnerText;
                                    _ProjectIPsDlg.ipscomboBox.Items.Add(ThisIP);
                                    _ProjectIPsDlg.m_IPs[i] = ThisIP;
                                    i++;
                                }
                                i = 0;
                                // With no S_erver nodes the combo is empty, so selecting index 0
                                // throws and the catch below ends the load.
                                _ProjectIPsDlg.ipscomboBox.SelectedIndex = 0;
                                DialogResult Rslt = _ProjectIPsDlg.ShowDialog();
                                // Abort cancels the load; the old project is already gone at this
                                // point.
                                if (Rslt == DialogResult.Abort)
                                {
                                    this.Cursor = Cursors.Default;
                                    _ProjectIPsDlg.Dispose();
                                    _ProjectIPsDlg = null;
                                    return;
                                }
                                // No means load the widgets without connecting; any other result
                                // loads them and then starts the project through the run button
                                // handler.
                                if (Rslt == DialogResult.No)//just load the file......
                                {
                                    LoadProjectFileToWidget(theFullPath);
                                }
                                else
                                {
                                    LoadProjectFileToWidget(theFullPath);
                                    runBtn_Click(sender, e);
                                }
                                // Recorded only after a load that got past the dialog.
                                PreviousSeletedProjectName = (string)projectscomboBox.SelectedItem;
                            }
                            catch (Exception m0)
                            {
                                // The exception message is read but nothing is shown, so a failed
                                // load just leaves the cleared design page.
                                string s0 = m0.Message;
                            }
                        }
                        break;
                }
                // A logged-in user whose PasswordList entry has Level 0 gets every widget in all
                // nine lists disabled. With no user logged in, m_userIndex is negative and the
                // check is skipped.
                if (m_userIndex >= 0 && ((S_Password)PasswordList[m_userIndex]).Level == 0)
                {
                    for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
                        (TheSmallThermometerWidgets[i] as SmallThermometerWgt).Enabled = false;
                    for (i = 0; i < TheThermometerWidgets.Count; i++)
                        (TheThermometerWidgets[i] as LargeThermometerWidget).Enabled = false;
                    for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
                        (TheSmallDigitalWidgets[i] as SmallDigitalWidget).Enabled = false;
                    for (i = 0; i < TheDigitalWidgets.Count; i++)
                        (TheDigitalWidgets[i] as LargeDigitalWidget).Enabled = false;
                    for (i = 0; i < TheSmallDoubleWidgets.Count; i++)
                        (TheSmallDoubleWidgets[i] as SmallDisplayDoubleWidget).Enabled = false;
                    for (i = 0; i < TheDoubleWidgets.Count; i++)
                        (TheDoubleWidgets[i] as LargeDisplayDoubleWidget).Enabled = false;
                    for (i = 0; i < TheSmallBarWidgets.Count; i++)
                        (TheSmallBarWidgets[i] as SmallBarWidget).Enabled = false;
                    for (i = 0; i < TheBarWidgets.Count; i++)
                        (TheBarWidgets[i] as LargeBarWiget).Enabled = false;
                    for (i = 0; i < TheTrendWidgets.Count; i++)
                        (TheTrendWidgets[i] as TrendWidget).Enabled = false;
                }
                // Reached after both branches unless an early return or an exception skipped it.
                this.Cursor = Cursors.Default;
                // Puts the keyboard focus on the design page.
                designpageTopPanel.Focus();
            }
            catch { }
        }

    }//end of public class MainForm :

}//end of namespace Navigator6000
