namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// MainForm
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region InitForm

		/// <summary>
		/// Places a designer control: name, position, size and text.
		/// </summary>
		private static void PlaceControl(Control c, string name, int x, int y, int w, int h, string text)
		{
			c.Name = name;
			c.Location = new Point(x, y);
			c.Size = new Size(w, h);
			if (text != null)
				c.Text = text;
		}

		/// <summary>
		/// Sets up the menus, the top tool panel, the login page, the data pages (statistics,
		/// graph with dataChartPlot and its menus, point table with MKT and interval report) and
		/// the main tab pages, and wires their handlers. Runs after InitializeComponent has
		/// created every control and before InitializeComponentPart3.
		/// </summary>
		private void InitializeComponentPart2()
		{
			// The designer coordinates are absolute (MainForm_Load and ShowCursorInfor move the plot
			// to fixed points); font scaling (Mono's default font is wider) would pull them apart.
			this.AutoScale = false;
			//
			// menus
			//
			this.dailyreportmenuItem.Click += new System.EventHandler(this.dailyreportmenuItem_Click);
			this.menuExit.Index = 2;
			this.menuExit.Text = "Exit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			this.viewItem.Index = 1;
			this.viewItem.MenuItems.AddRange(new MenuItem[] { this.logmenuItem, this.devicelogmenuItem });
			this.viewItem.Text = "View";
			this.viewItem.Select += new System.EventHandler(this.viewItem_Select);
			this.logmenuItem.Index = 0;
			this.logmenuItem.Text = "Activity Log";
			this.logmenuItem.Click += new System.EventHandler(this.logmenuItem_Click);
			this.devicelogmenuItem.Index = 1;
			this.devicelogmenuItem.Text = "Device Log";
			this.devicelogmenuItem.Click += new System.EventHandler(this.devicelogmenuItem_Click);
			this.menuSetup.Index = 2;
			this.menuSetup.MenuItems.AddRange(new MenuItem[] { this.menuLanguage, this.optionsmenuItem, this.menuFeatures, this.passwordmenuItem });
			this.menuSetup.Text = "Setup";
			this.menuSetup.Select += new System.EventHandler(this.menuSetup_Select);
			this.menuLanguage.Index = 0;
			this.menuLanguage.Text = "Language";
			this.optionsmenuItem.Index = 1;
			this.optionsmenuItem.Text = "Options";
			this.optionsmenuItem.Click += new System.EventHandler(this.optionsmenuItem_Click);
			this.menuFeatures.Index = 2;
			this.menuFeatures.MenuItems.AddRange(new MenuItem[] { this.menuUpdate });
			this.menuFeatures.Text = "Features";
			this.menuUpdate.Index = 0;
			this.menuUpdate.Text = "Update";
			this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
			this.passwordmenuItem.Index = 3;
			this.passwordmenuItem.Text = "Password";
			this.passwordmenuItem.Click += new System.EventHandler(this.passwordmenuItem_Click);
			this.toolItem.Index = 3;
			this.toolItem.MenuItems.AddRange(new MenuItem[] { this.menuOpcClient });
			this.toolItem.Text = "Tools";
			this.menuOpcClient.Index = 0;
			this.menuOpcClient.Text = "OPC Client";
			this.helpItem.Index = 4;
			this.helpItem.MenuItems.AddRange(new MenuItem[] { this.helpcontentmenuItem, this.menuAbout });
			this.helpItem.Text = "Help";
			this.helpItem.Select += new System.EventHandler(this.helpItem_Select);
			this.helpcontentmenuItem.Index = 0;
			this.helpcontentmenuItem.Text = "Help Contents";
			this.helpcontentmenuItem.Click += new System.EventHandler(this.helpcontentmenuItem_Click);
			this.menuAbout.Index = 1;
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			//
			// panel1: main tool buttons
			//
			PlaceControl(this.panel1, "panel1", 0, 0, 600, 50, null);
			this.panel1.Controls.AddRange(new Control[] { this.openButton, this.newButton, this.savebtn, this.searchButton,
				this.printtablebtn, this.printPreviewbtn, this.logoffbtn, this.button1, this.OnLineButton });
			this.panel1.Click += new System.EventHandler(this.panel1_Click);
			PlaceControl(this.openButton, "openButton", 3, 3, 60, 44, "Open");
			this.toolTip1.SetToolTip(this.openButton, "Open");
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
			PlaceControl(this.newButton, "newButton", 66, 3, 60, 44, "New");
			this.toolTip1.SetToolTip(this.newButton, "New");
			this.newButton.Click += new System.EventHandler(this.newButton_Click);
			PlaceControl(this.savebtn, "savebtn", 129, 3, 60, 44, "Excel");
			this.toolTip1.SetToolTip(this.savebtn, "Save");
			this.savebtn.Enabled = false;
			this.savebtn.Click += new System.EventHandler(this.excelButton_Click);
			PlaceControl(this.searchButton, "searchButton", 192, 3, 60, 44, "Search");
			this.toolTip1.SetToolTip(this.searchButton, "Search");
			this.searchButton.Enabled = false;
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			PlaceControl(this.printtablebtn, "printtablebtn", 255, 3, 60, 44, "Print");
			this.toolTip1.SetToolTip(this.printtablebtn, "Print");
			this.printtablebtn.Click += new System.EventHandler(this.printtablebtn_Click);
			PlaceControl(this.printPreviewbtn, "printPreviewbtn", 318, 3, 60, 44, "Preview");
			this.toolTip1.SetToolTip(this.printPreviewbtn, "Print Preview");
			this.printPreviewbtn.Click += new System.EventHandler(this.printPreviewbtn_Click);
			PlaceControl(this.logoffbtn, "logoffbtn", 381, 3, 60, 44, "Logoff");
			this.toolTip1.SetToolTip(this.logoffbtn, "Logoff");
			this.logoffbtn.Visible = false;
			PlaceControl(this.button1, "button1", 444, 3, 60, 44, null);
			this.button1.Visible = false;
			PlaceControl(this.OnLineButton, "OnLineButton", 507, 3, 60, 44, "On Line");
			this.OnLineButton.Visible = false;
			this.fileNameEditBox.MouseDown += new MouseEventHandler(this.fileNameEditBox_MouseDown);
			this.chanEditbox.DoubleClick += new System.EventHandler(this.chanEditbox_DoubleClick);
			//
			// viewTabControl and the login page
			//
			PlaceControl(this.viewTabControl, "viewTabControl", 0, 52, 924, 527, null);
			this.viewTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.viewTabControl.Controls.AddRange(new Control[] { this.logintabPage, this.dttabPage, this.opctabPage, this.realtimeviewtabPage,
				this.configtabPage, this.displaytabPage, this.configactivitytabPage, this.ftptabPage });
			this.viewTabControl.SelectedIndexChanged += new System.EventHandler(this.viewTabControl_SelectedIndexChanged);
			PlaceControl(this.logintabPage, "logintabPage", 4, 25, 916, 498, "Login");
			this.logintabPage.Controls.Add(this.loginpanel);
			PlaceControl(this.loginpanel, "loginpanel", 300, 140, 320, 160, null);
			this.loginpanel.BorderStyle = BorderStyle.FixedSingle;
			this.loginpanel.Controls.AddRange(new Control[] { this.userlabel, this.usertextBox, this.passwordlabel, this.passwordtextBox,
				this.passwordchangecheckBox, this.okbtn, this.cancelBtn });
			PlaceControl(this.userlabel, "userlabel", 16, 22, 90, 18, "User ID:");
			PlaceControl(this.usertextBox, "usertextBox", 110, 20, 180, 20, null);
			this.usertextBox.TextChanged += new System.EventHandler(this.usertextBox_TextChanged);
			PlaceControl(this.passwordlabel, "passwordlabel", 16, 52, 90, 18, "Password:");
			PlaceControl(this.passwordtextBox, "passwordtextBox", 110, 50, 180, 20, null);
			this.passwordtextBox.PasswordChar = '*';
			PlaceControl(this.passwordchangecheckBox, "passwordchangecheckBox", 110, 78, 180, 20, "Change Password");
			PlaceControl(this.okbtn, "okbtn", 110, 115, 80, 25, "OK");
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			PlaceControl(this.cancelBtn, "cancelBtn", 210, 115, 80, 25, "Cancel");
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			//
			// data page and its tabs
			//
			PlaceControl(this.dttabPage, "dttabPage", 4, 25, 916, 498, "Data");
			this.dttabPage.Controls.Add(this.datatabControl);
			PlaceControl(this.datatabControl, "datatabControl", 0, 0, 916, 493, null);
			this.datatabControl.Controls.AddRange(new Control[] { this.StatisticsTabPage, this.graphTabPage, this.dataTabPage,
				this.alarmtabPage, this.eventtabPage, this.memotabPage });
			this.datatabControl.SelectedIndexChanged += new System.EventHandler(this.datatabControl_SelectedIndexChanged);
			PlaceControl(this.StatisticsTabPage, "StatisticsTabPage", 4, 24, 908, 465, "Statistics");
			this.StatisticsTabPage.Controls.Add(this.statisticsTabControl);
			PlaceControl(this.statisticsTabControl, "statisticsTabControl", 8, 8, 880, 436, null);
			this.statisticsTabControl.Visible = false;
			this.statisticsTabControl.SelectedIndexChanged += new System.EventHandler(this.statisticsTabControl_SelectedIndexChanged);
			//
			// graph page
			//
			PlaceControl(this.graphTabPage, "graphTabPage", 4, 24, 908, 465, "Graph");
			this.graphTabPage.Controls.AddRange(new Control[] { this.panel2, this.groupBox1, this.cursorlabel, this.cursorvalslistBox,
				this.dataChartPlot, this.prevtimeblockBtn, this.graphhScrollBar, this.nexttimeblockBtn, this.graphDatelabel, this.graphrealdatelabel });
			PlaceControl(this.panel2, "panel2", 0, 0, 908, 30, null);
			Button[] graphButtons = { this.selectButton, this.penButton, this.zoomInButton, this.zoomOutButton, this.zoomWindowButton,
				this.zoomAllButton, this.btnOrigScale, this.zoomscalebtn, this.manualzoombtn, this.dataCursorButton, this.cursorperiodbtn,
				this.cursorpeakbtn, this.toBeginningButton, this.toEndButton, this.forwardBtn, this.goButton, this.button3, this.readButton,
				this.startButton, this.stopButton, this.pauseButton };
			string[] graphButtonNames = { "selectButton", "penButton", "zoomInButton", "zoomOutButton", "zoomWindowButton",
				"zoomAllButton", "btnOrigScale", "zoomscalebtn", "manualzoombtn", "dataCursorButton", "cursorperiodbtn",
				"cursorpeakbtn", "toBeginningButton", "toEndButton", "forwardBtn", "goButton", "button3", "readButton",
				"startButton", "stopButton", "pauseButton" };
			string[] graphButtonTexts = { "Select", "Pen", "Zoom+", "Zoom-", "Window", "Fit", "Original", "Scale", "Manual", "Cursor",
				"Period", "Peak", "Begin", "End", "Next", "Go", "", "Read", "Start", "Stop", "Pause" };
			for (int i = 0; i < graphButtons.Length; i++)
			{
				PlaceControl(graphButtons[i], graphButtonNames[i], 2 + 50 * i, 2, 48, 26, graphButtonTexts[i]);
				graphButtons[i].Font = new Font("Microsoft Sans Serif", 6.75F);
				// The last six have no handler: they are kept hidden.
				graphButtons[i].Visible = i < 15;
				this.panel2.Controls.Add(graphButtons[i]);
			}
			this.useRecorder.Name = "useRecorder";
			this.useRecorder.Visible = false;
			this.panel2.Controls.Add(this.useRecorder);
			this.toolTip1.SetToolTip(this.selectButton, "Select");
			this.toolTip1.SetToolTip(this.penButton, "Pen");
			this.toolTip1.SetToolTip(this.zoomInButton, "Zoom In");
			this.toolTip1.SetToolTip(this.zoomOutButton, "Zoom Out");
			this.toolTip1.SetToolTip(this.zoomWindowButton, "Zoom Window");
			this.toolTip1.SetToolTip(this.zoomAllButton, "Zoom Fit");
			this.toolTip1.SetToolTip(this.btnOrigScale, "Original Scale");
			this.toolTip1.SetToolTip(this.zoomscalebtn, "Zoom Scales");
			this.toolTip1.SetToolTip(this.manualzoombtn, "Manual Zoom");
			this.toolTip1.SetToolTip(this.dataCursorButton, "Data Cursor");
			this.toolTip1.SetToolTip(this.cursorperiodbtn, "Period Cursor");
			this.toolTip1.SetToolTip(this.cursorpeakbtn, "Peak Cursor");
			this.toolTip1.SetToolTip(this.toBeginningButton, "Go to Beginning");
			this.toolTip1.SetToolTip(this.toEndButton, "Go to End");
			this.toolTip1.SetToolTip(this.forwardBtn, "Read Next");
			this.forwardBtn.Enabled = false;
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			this.penButton.Click += new System.EventHandler(this.penButton_Click);
			this.zoomInButton.Click += new System.EventHandler(this.zoomInButton_Click);
			this.zoomOutButton.Click += new System.EventHandler(this.zoomOutButton_Click);
			this.zoomWindowButton.Click += new System.EventHandler(this.zoomWindowButton_Click);
			this.zoomAllButton.Click += new System.EventHandler(this.zoomAllButton_Click);
			this.btnOrigScale.Click += new System.EventHandler(this.btnOrigScale_Click);
			this.zoomscalebtn.Click += new System.EventHandler(this.zoomscalebtn_Click);
			this.manualzoombtn.Click += new System.EventHandler(this.manualzoombtn_Click);
			this.dataCursorButton.Click += new System.EventHandler(this.dataCursorButton_Click);
			this.cursorperiodbtn.Click += new System.EventHandler(this.cursorperiodbtn_Click);
			this.cursorpeakbtn.Click += new System.EventHandler(this.cursorpeakbtn_Click);
			this.toBeginningButton.Click += new System.EventHandler(this.toBeginningButton_Click);
			this.toEndButton.Click += new System.EventHandler(this.toEndButton_Click);
			this.forwardBtn.Click += new System.EventHandler(this.forwardBtn_Click);
			// channel scale, trace and gridline lists
			PlaceControl(this.groupBox1, "groupBox1", 0, 30, 130, 416, null);
			this.groupBox1.Controls.AddRange(new Control[] { this.yaxislabel, this.tracevisiblecheckBox, this.gridlabel,
				this.channelsScalelistBox, this.channelstracelistBox, this.channelsgridlinelistBox });
			PlaceControl(this.yaxislabel, "yaxislabel", 2, 12, 24, 16, "Y");
			PlaceControl(this.tracevisiblecheckBox, "tracevisiblecheckBox", 26, 10, 70, 18, "Trace");
			this.tracevisiblecheckBox.CheckedChanged += new System.EventHandler(this.tracevisiblecheckBox_CheckedChanged);
			PlaceControl(this.gridlabel, "gridlabel", 96, 12, 32, 16, "Grid");
			PlaceControl(this.channelsScalelistBox, "channelsScalelistBox", 2, 30, 22, 376, null);
			PlaceControl(this.channelstracelistBox, "channelstracelistBox", 24, 30, 72, 376, null);
			PlaceControl(this.channelsgridlinelistBox, "channelsgridlinelistBox", 96, 30, 30, 376, null);
			// the rows show the check boxes and labels hosted in them; the lists draw no text of their own
			foreach (ListBox l in new ListBox[] { this.channelsScalelistBox, this.channelstracelistBox, this.channelsgridlinelistBox, this.cursorvalslistBox })
				l.DrawMode = DrawMode.OwnerDrawFixed;
			foreach (Control c in this.groupBox1.Controls)
				c.Visible = false;
			PlaceControl(this.cursorlabel, "cursorlabel", 2, 448, 126, 16, "Cursor");
			this.cursorlabel.Visible = false;
			PlaceControl(this.cursorvalslistBox, "cursorvalslistBox", 133, 32, 95, 414, null);
			this.cursorvalslistBox.Visible = false;
			PlaceControl(this.dataChartPlot, "dataChartPlot", 133, 32, 739, 414, null);
			this.dataChartPlot.ContextMenu = this.plotMenu;
			this.dataChartPlot.Click += new System.EventHandler(this.dataChartPlot_Click);
			this.dataChartPlot.KeyUp += new KeyEventHandler(this.dataChartPlot_KeyUp);
			this.dataChartPlot.MouseDown += new MouseEventHandler(this.dataChartPlot_MouseDown);
			this.dataChartPlot.MouseMove += new MouseEventHandler(this.dataChartPlot_MouseMove);
			PlaceControl(this.prevtimeblockBtn, "prevtimeblockBtn", 133, 445, 23, 22, "<");
			this.toolTip1.SetToolTip(this.prevtimeblockBtn, "Previous");
			this.prevtimeblockBtn.Click += new System.EventHandler(this.prevtimeblockBtn_Click);
			PlaceControl(this.graphhScrollBar, "graphhScrollBar", 156, 446, 696, 20, null);
			this.graphhScrollBar.Maximum = 100;
			this.graphhScrollBar.LargeChange = 1;
			this.graphhScrollBar.Enabled = false;
			this.graphhScrollBar.Scroll += new ScrollEventHandler(this.graphhScrollBar_Scroll);
			this.graphhScrollBar.ValueChanged += new System.EventHandler(this.graphhScrollBar_ValueChanged);
			this.graphhScrollBar.MouseEnter += new System.EventHandler(this.graphhScrollBar_MouseEnter);
			PlaceControl(this.nexttimeblockBtn, "nexttimeblockBtn", 852, 445, 20, 22, ">");
			this.toolTip1.SetToolTip(this.nexttimeblockBtn, "Next");
			this.nexttimeblockBtn.Click += new System.EventHandler(this.nexttimeblockBtn_Click);
			PlaceControl(this.graphDatelabel, "graphDatelabel", 133, 470, 60, 16, "Date:");
			this.graphDatelabel.Visible = false;
			PlaceControl(this.graphrealdatelabel, "graphrealdatelabel", 195, 470, 200, 16, "");
			this.graphrealdatelabel.Visible = false;
			//
			// plotMenu: plot setup, colours, user text and cursors
			//
			this.plotMenu.MenuItems.AddRange(new MenuItem[] { this.plotSetupMenu, this.plotbkcolorSetupMenu, this.menuXAxes,
				this.datatextmenuItem, this.cursorXYmenu, this.cursorPeriodMenu, this.cursorPeakMenu, this.allpointscursormenuItem, this.cusorSelectmenu });
			this.plotSetupMenu.Text = "Setup";
			this.plotSetupMenu.Click += new System.EventHandler(this.plotSetupMenu_Click);
			this.plotbkcolorSetupMenu.Text = "Background Color";
			this.plotbkcolorSetupMenu.MenuItems.AddRange(new MenuItem[] { this.plotbkcolormenuItem, this.plotbkcolorsavemenuItem });
			this.plotbkcolormenuItem.Text = "Set";
			this.plotbkcolorsavemenuItem.Text = "Save";
			this.menuXAxes.Text = "X Axes Color";
			this.menuXAxes.MenuItems.AddRange(new MenuItem[] { this.xaxescolormenuItem, this.xaxescolorsavemenuItem });
			this.xaxescolormenuItem.Text = "Set";
			this.xaxescolorsavemenuItem.Text = "Save";
			this.datatextmenuItem.Text = "Text";
			this.datatextmenuItem.Visible = false;
			this.datatextmenuItem.Click += new System.EventHandler(this.datatextmenuItem_Click);
			this.cursorXYmenu.Text = "XY";
			this.cursorXYmenu.Checked = true;
			this.cursorXYmenu.Visible = false;
			this.cursorPeriodMenu.Text = "Period";
			this.cursorPeriodMenu.Visible = false;
			this.cursorPeriodMenu.Click += new System.EventHandler(this.cursorPeriodMenu_Click);
			this.cursorPeakMenu.Text = "Peak";
			this.cursorPeakMenu.Visible = false;
			this.cursorPeakMenu.Click += new System.EventHandler(this.cursorPeakMenu_Click);
			this.allpointscursormenuItem.Text = "All Points";
			this.allpointscursormenuItem.Visible = false;
			this.allpointscursormenuItem.Click += new System.EventHandler(this.allpointscursormenuItem_Click);
			this.cusorSelectmenu.Text = "Cursor Channel";
			this.cusorSelectmenu.Visible = false;
			MenuItem[] chanCursorMenus = { this.autocursormenu, this.chan1cursormenu, this.chan2cursormenu, this.chan3cursormenu,
				this.chan4cursormenu, this.chan5cursormenu, this.chan6cursormenu, this.chan7cursormenu, this.chan8cursormenu,
				this.chan9cursormenu, this.chan10cursormenu, this.chan11cursormenu, this.chan12cursormenu, this.chan13cursormenu,
				this.chan14cursormenu, this.chan15cursormenu, this.chan16cursormenu, this.chan17cursormenu, this.chan18cursormenu };
			this.cusorSelectmenu.MenuItems.AddRange(chanCursorMenus);
			this.autocursormenu.Text = "Auto";
			this.autocursormenu.Checked = true;
			for (int i = 1; i < chanCursorMenus.Length; i++)
			{
				chanCursorMenus[i].Text = "Chan " + i.ToString();
				chanCursorMenus[i].Visible = false;
			}
			//
			// point table page: grid, report panel, MKT and sample rate
			//
			PlaceControl(this.dataTabPage, "dataTabPage", 4, 24, 908, 465, "Point");
			this.dataTabPage.Controls.AddRange(new Control[] { this.dataGrid, this.dataTablePanel, this.mktpanel });
			PlaceControl(this.dataGrid, "dataGrid", 0, 0, 720, 465, null);
			this.dataGrid.DataMember = "";
			this.dataGrid.HeaderForeColor = SystemColors.ControlText;
			this.dataGrid.ReadOnly = true;
			this.dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			this.dataGrid.MouseDown += new MouseEventHandler(this.dataGrid_MouseDown);
			PlaceControl(this.dataTablePanel, "dataTablePanel", 724, 0, 182, 395, null);
			this.dataTablePanel.Enabled = false;
			this.dataTablePanel.Controls.AddRange(new Control[] { this.reportLabel, this.panel3, this.timeGroup, this.exportFormatlabel,
				this.exportFormatcomboBox, this.exportButton, this.intervalgroupBox });
			PlaceControl(this.intervalgroupBox, "intervalgroupBox", 5, 330, 171, 60, "Interval Report");
			this.intervalgroupBox.Controls.AddRange(new Control[] { this.reportIntervalcomboBox, this.intervalReportBtn });
			PlaceControl(this.reportIntervalcomboBox, "reportIntervalcomboBox", 8, 24, 100, 22, null);
			this.reportIntervalcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.reportIntervalcomboBox.Items.AddRange(new object[] { "minute", "15 minutes", "1/2 hour", "hour", "day" });
			PlaceControl(this.intervalReportBtn, "intervalReportBtn", 112, 20, 54, 30, "Report");
			this.toolTip1.SetToolTip(this.intervalReportBtn, "Export");
			this.intervalReportBtn.Click += new System.EventHandler(this.intervalReportBtn_Click);
			PlaceControl(this.mktpanel, "mktpanel", 724, 395, 182, 70, null);
			this.mktpanel.Controls.AddRange(new Control[] { this.sampleratelabel, this.sampleratevaluelabel, this.sampleratenotelabel,
				this.sampleratelabel1, this.MKTChannelscomboBox, this.mktbtn, this.mkttextBox });
			PlaceControl(this.sampleratelabel, "sampleratelabel", 2, 2, 80, 14, "Sample Rate:");
			PlaceControl(this.sampleratevaluelabel, "sampleratevaluelabel", 84, 2, 96, 14, "");
			PlaceControl(this.sampleratenotelabel, "sampleratenotelabel", 84, 16, 96, 12, "hh:mm:ss:ms");
			this.sampleratenotelabel.Font = new Font("Microsoft Sans Serif", 6.75F);
			PlaceControl(this.sampleratelabel1, "sampleratelabel1", 2, 30, 160, 14, "MKT");
			PlaceControl(this.MKTChannelscomboBox, "MKTChannelscomboBox", 2, 46, 70, 22, null);
			this.MKTChannelscomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MKTChannelscomboBox.SelectedIndexChanged += new System.EventHandler(this.MKTChannelscomboBox_SelectedIndexChanged);
			PlaceControl(this.mktbtn, "mktbtn", 74, 45, 40, 24, "MKT");
			this.mktbtn.Click += new System.EventHandler(this.mktbtn_Click);
			PlaceControl(this.mkttextBox, "mkttextBox", 116, 46, 62, 20, null);
			this.mkttextBox.ReadOnly = true;
		}
		#endregion
	}
}
