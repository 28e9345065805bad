/*
 * Returns the main form's chart, cursor menus, per-channel checkbox lists and channel tabs to an
 * empty state. When asked, it also drops the loaded grids and database but keeps the Config
 * table's rows. Any visible data cursor is switched off first through the chart toolbar, and the
 * cursor menus and per-channel controls are reset. If the table is being cleared, Config rows are
 * copied out before MyDB is disposed and copied into a newly created DB afterwards. Channel pages
 * and statistics tabs are then disposed, SetupPlot rebuilds the chart, and the scroll and max/min
 * tracking state is reset.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.Odbc;
	using System.Data.OleDb;
	using System.IO;
	using System.IO.Ports;
    using Microsoft.Win32;
    using Excel = Microsoft.Office.Interop.Excel;
    

	public partial class MainForm : System.Windows.Forms.Form 
	{
        #region clear
        /// <summary>
        /// When clearTable is false, the grids and MyDB are left as they are, and only the plot,
        /// cursor and channel UI state is reset.
        /// </summary>
        private void ClearTableAndPlot(bool clearTable)
        {
            int j;
            // True if the cursor of any of channels 0 to 17, or of the single-cursor channel
            // selected by m_SingleCursorIndex, is visible.
            bool Visible = (dataChartPlot.DataCursors.Channels[0].Visible || dataChartPlot.DataCursors.Channels[1].Visible ||
                dataChartPlot.DataCursors.Channels[2].Visible || dataChartPlot.DataCursors.Channels[3].Visible ||
                dataChartPlot.DataCursors.Channels[4].Visible || dataChartPlot.DataCursors.Channels[5].Visible ||
                dataChartPlot.DataCursors.Channels[6].Visible || dataChartPlot.DataCursors.Channels[7].Visible ||
                dataChartPlot.DataCursors.Channels[8].Visible || dataChartPlot.DataCursors.Channels[9].Visible ||
                dataChartPlot.DataCursors.Channels[10].Visible || dataChartPlot.DataCursors.Channels[11].Visible ||
                dataChartPlot.DataCursors.Channels[12].Visible || dataChartPlot.DataCursors.Channels[13].Visible ||
                dataChartPlot.DataCursors.Channels[14].Visible || dataChartPlot.DataCursors.Channels[15].Visible ||
                dataChartPlot.DataCursors.Channels[16].Visible || dataChartPlot.DataCursors.Channels[17].Visible ||
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible);
            
            // The toolbar's data-cursor button action runs only while some cursor is showing, so
            // it is never invoked against an inactive cursor.
            if (Visible) dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
            
            // The cursor info is closed through ShowCursorInfor only if the list is visible; the
            // next line hides the list in every case.
            if (cursorvalslistBox.Visible)
                ShowCursorInfor(false);

            cursorvalslistBox.Visible = false;
            plotSetupMenu.Visible = true;
            datatextmenuItem.Visible = false;
            cursorXYmenu.Visible = false;
            cursorPeriodMenu.Visible = false;
            cursorPeakMenu.Visible = false;
            allpointscursormenuItem.Visible = false;
            // Restores the default cursor modes: XY is checked, peak, period and all-points are
            // unchecked, and automatic cursor selection is checked.
            cursorXYmenu.Checked = true;
            cursorPeakMenu.Checked = false;
            cursorPeriodMenu.Checked = false;
            allpointscursormenuItem.Checked = false;
            cusorSelectmenu.Visible = false;
            autocursormenu.Checked = true;
            // Hides the per-channel cursor menu for each of the 18 channels.
            chan1cursormenu.Visible = false;
            chan2cursormenu.Visible = false;
            chan3cursormenu.Visible = false;
            chan4cursormenu.Visible = false;
            chan5cursormenu.Visible = false;
            chan6cursormenu.Visible = false;
            chan7cursormenu.Visible = false;
            chan8cursormenu.Visible = false;
            chan9cursormenu.Visible = false;
            chan10cursormenu.Visible = false;
            chan11cursormenu.Visible = false;
            chan12cursormenu.Visible = false;
            chan13cursormenu.Visible = false;
            chan14cursormenu.Visible = false;
            chan15cursormenu.Visible = false;
            chan16cursormenu.Visible = false;
            chan17cursormenu.Visible = false;
            chan18cursormenu.Visible = false;
            
            // Assumes each list holds at least MaxChannels items of the cast types and that
            // ChannelsBoxPosition has that many entries. Scale boxes end unchecked, while trace
            // and gridline boxes end checked; all end disabled, hidden and back at their base
            // positions.
            for(j = 0; j < MaxChannels; j++)
            {
                ((CheckBox)channelsScalelistBox.Items[j]).Enabled = false;
                ((CheckBox)channelsScalelistBox.Items[j]).Visible = false;
                ((CheckBox)channelsScalelistBox.Items[j]).Checked = false;
                ((CheckBox)channelsScalelistBox.Items[j]).Location = ChannelsBoxPosition[j];
            
                ((CheckBox)channelstracelistBox.Items[j]).Enabled = false;
                ((CheckBox)channelstracelistBox.Items[j]).Visible = false;
                ((CheckBox)channelstracelistBox.Items[j]).Checked = true;
                ((CheckBox)channelstracelistBox.Items[j]).BackColor = Color.LightGray;
                ((CheckBox)channelstracelistBox.Items[j]).Location = ChannelsBoxPosition[j];

                ((CheckBox)channelsgridlinelistBox.Items[j]).Enabled = false;
                ((CheckBox)channelsgridlinelistBox.Items[j]).Visible = false;
                ((CheckBox)channelsgridlinelistBox.Items[j]).Checked = true;
                ((CheckBox)channelsgridlinelistBox.Items[j]).Location = ChannelsBoxPosition[j];

                ((Label)cursorvalslistBox.Items[j]).Visible = false;
                ((Label)cursorvalslistBox.Items[j]).Location = ChannelsBoxPosition[j];
            }
            
            // Nulling the field after Dispose lets this check skip the dialog on later calls.
            if (ProgressBarDlg != null)
            {
                ProgressBarDlg.Dispose();
                ProgressBarDlg = null;
            }
            
            // Clears the channel setup collection in both modes, not only when the table is
            // cleared.
            ChannelsSetup.Clear();

            if (clearTable)
            {
                // Layout is held on all four grids while their data sources are detached, then
                // resumed together below.
                dataGrid.SuspendLayout();
                alarmGrid.SuspendLayout();
                eventGrid.SuspendLayout();
                memoGrid.SuspendLayout();
                
                DataTable ConfigTable = null;
                DataRow newrow;
                
                // Before MyDB is disposed, the Config rows are copied into a standalone table so
                // they outlive it. With no MyDB, ConfigTable stays null and nothing is carried
                // over.
                if (MyDB != null)
                {
                    ConfigTable = new DataTable();

                    ConfigTable.Columns.Add(new DataColumn("Type", typeof(byte)));
                    ConfigTable.Columns.Add(new DataColumn("ID", typeof(ushort)));
                    ConfigTable.Columns.Add(new DataColumn("Time", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("Control", typeof(ulong)));
                    ConfigTable.Columns.Add(new DataColumn("Channel", typeof(byte)));
                    ConfigTable.Columns.Add(new DataColumn("Low", typeof(float)));
                    ConfigTable.Columns.Add(new DataColumn("Mid", typeof(float)));
                    ConfigTable.Columns.Add(new DataColumn("High", typeof(float)));
                    ConfigTable.Columns.Add(new DataColumn("UnitTag", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("EngUnits", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("OpcTagName", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("Color", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("BackColor", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("AlarmColor", typeof(string)));
                    ConfigTable.Columns.Add(new DataColumn("Extended", typeof(string)));

                    
                    // Copies by column index over Config's own column count, so Config must not
                    // have more than the 15 columns defined above. For example, Config column 3
                    // lands in "Control".
                    for(j = 0; j < MyDB.MyDataSet.Tables["Config"].Rows.Count; j++)
                    {
                        newrow = ConfigTable.NewRow();

                        for(int k = 0; k < MyDB.MyDataSet.Tables["Config"].Columns.Count; k++)
                        newrow[k] = MyDB.MyDataSet.Tables["Config"].Rows[j][k];
                        
                        ConfigTable.Rows.Add(newrow);
                    }
                    
                    // Disposal comes only after the copy, because the copy reads from MyDB's
                    // dataset.
                    MyDB.Dispose();
                    MyDB = null;
                }

                dataGrid.DataSource = null;
                alarmGrid.DataSource = null;
                eventGrid.DataSource = null;
                memoGrid.DataSource = null;
                
                dataGrid.ResumeLayout();
                alarmGrid.ResumeLayout();
                eventGrid.ResumeLayout();
                memoGrid.ResumeLayout();
                
                columnCheckedListBox.Items.Clear();
                dataTablePanel.Enabled = false;
                MKTChannelscomboBox.Items.Clear();
                mkttextBox.Text = "";
                
                // Always true at this point: MyDB was either null on entry or was set to null
                // above.
                if (MyDB == null)
                {
                    MyDB = new DB();
                    MyDB.Create();
                
                    // The null check in the condition makes the loop run zero times when there was
                    // no previous DB. The new Config table needs at least as many columns as the
                    // 15 copied.
                    for(j = 0; ConfigTable != null && j < ConfigTable.Rows.Count; j++)
                    {
                        newrow = MyDB.MyDataSet.Tables["Config"].NewRow();
                        for(int k = 0; k < ConfigTable.Columns.Count; k++)
                            newrow[k] = ConfigTable.Rows[j][k];
                        MyDB.MyDataSet.Tables["Config"].Rows.Add(newrow);
                    }
                    // The temporary table is disposed once its rows are in the new DB.
                    if (ConfigTable != null)
                        ConfigTable.Dispose();
                    ConfigTable = null;
                }
            }

            // Channel unit and tag strings are cleared for every channel, and each existing
            // channel page has its plot data and channels cleared before it is disposed.
            for(j = 0; j < MaxChannels; j++)
            {
                ChannelUnits[j] = "";
                ChannelTags[j] = "";
                if (ChannelPages[j] != null)
                {
                    ChannelPages[j].channelPlot.ClearAllData();
                    ChannelPages[j].channelPlot.Channels.Clear();
                    ChannelPages[j].Dispose();
                    ChannelPages[j] = null;
                }

                // Each tab page is disposed and its slot set to null, so these arrays hold only
                // null entries for the next load.
                if (ChannelTabPages[j] != null)
                {
                    ChannelTabPages[j].Dispose();
                    ChannelTabPages[j] = null;
                }
            }
            
            // Each statistics page has its controls cleared and is disposed; the collection is
            // then emptied and the tab control is hidden.
            for (j = 0; j < statisticsTabControl.TabPages.Count; j++)
            {
                statisticsTabControl.TabPages[j].Controls.Clear();
                statisticsTabControl.TabPages[j].Dispose();
            }
            
            statisticsTabControl.TabPages.Clear();
            statisticsTabControl.Visible = false;

            // SetupPlot runs only after the channel pages and statistics tabs are gone.
            SetupPlot();
            
            ShiftKeyDown = false;

            // Resets to sentinel values: a channel index of -1 and an inverted pair in which
            // XMaxVal (-999998) is below XMinVal (999998).
            m_MaxMinChannelS.chanIndex = -1;
            m_MaxMinChannelS.XMaximum = -1;
            m_MaxMinChannelS.XMaxVal = -999998;
            m_MaxMinChannelS.XMinVal = 999998;   
            // The horizontal scroll goes back to position 0, and both time-block buttons are
            // re-enabled.
            graphhScrollBar.Value = 0;
            prevtimeblockBtn.Enabled = true;
            nexttimeblockBtn.Enabled = true;
        
            // Forces a garbage collection after the DB, dialog and pages have been disposed.
            GC.Collect();
        }
        #endregion clear
	};
};
