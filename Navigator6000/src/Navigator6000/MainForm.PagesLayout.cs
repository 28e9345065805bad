/*
 * Sets the layout, text and event wiring for the export and filter controls, the alarm, event and
 * memo grids, the remote, real-time and config tabs, and the channel energy panels.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Printing;
	using System.IO;
	using System.Management;
	using Excel = Microsoft.Office.Interop.Excel;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using System.Xml.XPath;
	using System.Media;
	using System.Security.Principal;
	using System.Timers;

	/// <summary>
	/// MainForm
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region InitForm

		/// <summary>
		/// Every control field must already exist before this runs; the resource manager supplies
		/// the button images and the stored state of the m_DeviceOPCServer control.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			//
			// exportFormatcomboBox
			//
			this.exportFormatcomboBox.Items.AddRange(new object[] { "hh:mm:ss:ms", "hh:mm:ss", "hh:mm" });

			this.exportFormatcomboBox.Location = new System.Drawing.Point(13, 272);
			this.exportFormatcomboBox.Name = "exportFormatcomboBox";
			this.exportFormatcomboBox.Size = new System.Drawing.Size(142, 22);
			this.exportFormatcomboBox.TabIndex = 29;
			//
			// exportFormatlabel
			//
			this.exportFormatlabel.Location = new System.Drawing.Point(10, 256);
			this.exportFormatlabel.Name = "exportFormatlabel";
			this.exportFormatlabel.Size = new System.Drawing.Size(153, 16);
			this.exportFormatlabel.TabIndex = 28;
			this.exportFormatlabel.Text = "Export Time Format:";
			//
			// exportButton
			//
			this.exportButton.BackColor = System.Drawing.SystemColors.Control;
			this.exportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
			this.exportButton.Location = new System.Drawing.Point(Max_RecordOpcItems, 296);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(56, 30);
			this.exportButton.TabIndex = 27;
			this.toolTip1.SetToolTip(this.exportButton, "Export");
			this.exportButton.UseVisualStyleBackColor = false;
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			//
			// panel3
			//
			this.panel3.BackColor = System.Drawing.Color.Gainsboro;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.columnCheckedListBox);
			this.panel3.Controls.Add(this.includeLabel);

			this.panel3.Location = new System.Drawing.Point(8, 20);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(158, 95);
			this.panel3.TabIndex = 26;
			//
			// columnCheckedListBox
			//
			this.columnCheckedListBox.CheckOnClick = true;
			this.columnCheckedListBox.Location = new System.Drawing.Point(16, 24);
			this.columnCheckedListBox.Name = "columnCheckedListBox";
			this.columnCheckedListBox.Size = new System.Drawing.Size(128, 64);
			this.columnCheckedListBox.TabIndex = Max_RecordDataChart;
			//
			// includeLabel
			//
			this.includeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.includeLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.includeLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.includeLabel.Location = new System.Drawing.Point(8, 0);
			this.includeLabel.Name = "includeLabel";
			this.includeLabel.Size = new System.Drawing.Size(152, 23);
			this.includeLabel.TabIndex = 24;
			this.includeLabel.Text = "Include Columns";
			this.includeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// reportLabel
			//
			this.reportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reportLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.reportLabel.Location = new System.Drawing.Point(28, 0);
			this.reportLabel.Name = "reportLabel";
			this.reportLabel.Size = new System.Drawing.Size(128, 18);
			this.reportLabel.TabIndex = Max_RecordDataChart;
			this.reportLabel.Text = "Report/Print";
			this.reportLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// timeGroup
			//
			this.timeGroup.Controls.Add(this.filterselectioncheckBox);
			this.timeGroup.Controls.Add(this.fillDateCheckbox);
			this.timeGroup.Controls.Add(this.fillTimeGroup);
			this.timeGroup.Controls.Add(this.fillTimeCheckbox);
			this.timeGroup.Location = new System.Drawing.Point(5, 117);
			this.timeGroup.Name = "timeGroup";
			this.timeGroup.Size = new System.Drawing.Size(171, 138);
			this.timeGroup.TabIndex = 24;
			this.timeGroup.TabStop = false;
			this.timeGroup.Text = "FILTER";
			//
			// filterselectioncheckBox
			//
			this.filterselectioncheckBox.Location = new System.Drawing.Point(18, 30);
			this.filterselectioncheckBox.Name = "filterselectioncheckBox";
			this.filterselectioncheckBox.Size = new System.Drawing.Size(116, 20);
			this.filterselectioncheckBox.TabIndex = 23;
			this.filterselectioncheckBox.Text = "Selection";
			//
			// fillDateCheckbox
			//
			this.fillDateCheckbox.Location = new System.Drawing.Point(18, 12);
			this.fillDateCheckbox.Name = "fillDateCheckbox";
			this.fillDateCheckbox.Size = new System.Drawing.Size(62, 20);
			this.fillDateCheckbox.TabIndex = 19;
			this.fillDateCheckbox.Text = "Date";
			this.fillDateCheckbox.CheckStateChanged += new System.EventHandler(this.fillDateCheckbox_CheckStateChanged);
			//
			// fillTimeGroup
			//
			this.fillTimeGroup.Controls.Add(this.endDateTimePicker);
			this.fillTimeGroup.Controls.Add(this.toLabel);
			this.fillTimeGroup.Controls.Add(this.fromDateTimePicker);
			this.fillTimeGroup.Controls.Add(this.fromLabel);
			this.fillTimeGroup.Location = new System.Drawing.Point(8, 46);
			this.fillTimeGroup.Name = "fillTimeGroup";
			this.fillTimeGroup.Size = new System.Drawing.Size(142, 87);
			this.fillTimeGroup.TabIndex = 6;
			this.fillTimeGroup.TabStop = false;
			//
			// endDateTimePicker
			//
			this.endDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.endDateTimePicker.Format = DateTimePickerFormat.Time;
			this.endDateTimePicker.Location = new System.Drawing.Point(8, 62);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.ShowUpDown = true;
			this.endDateTimePicker.Size = new System.Drawing.Size(130, 20);
			this.endDateTimePicker.TabIndex = 22;
			//
			// toLabel
			//
			this.toLabel.Location = new System.Drawing.Point(8, 48);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(56, 16);
			this.toLabel.TabIndex = 3;
			this.toLabel.Text = "To:";
			//
			// fromDateTimePicker
			//
			this.fromDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fromDateTimePicker.Format = DateTimePickerFormat.Time;
			this.fromDateTimePicker.Location = new System.Drawing.Point(8, 24);
			this.fromDateTimePicker.Name = "fromDateTimePicker";
			this.fromDateTimePicker.ShowUpDown = true;
			this.fromDateTimePicker.Size = new System.Drawing.Size(130, 20);
			this.fromDateTimePicker.TabIndex = 21;
			//
			// fromLabel
			//
			this.fromLabel.Location = new System.Drawing.Point(8, 8);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(64, 16);
			this.fromLabel.TabIndex = 0;
			this.fromLabel.Text = "From:";
			//
			// fillTimeCheckbox
			//
			this.fillTimeCheckbox.Location = new System.Drawing.Point(97, 12);
			this.fillTimeCheckbox.Name = "fillTimeCheckbox";
			this.fillTimeCheckbox.Size = new System.Drawing.Size(62, 20);
			this.fillTimeCheckbox.TabIndex = 20;
			this.fillTimeCheckbox.Text = "Time";
			this.fillTimeCheckbox.CheckStateChanged += new System.EventHandler(this.fillTimeCheckbox_CheckStateChanged);
			//
			// alarmtabPage
			//
			this.alarmtabPage.Controls.Add(this.alarmGrid);
			this.alarmtabPage.Location = new System.Drawing.Point(4, 24);
			this.alarmtabPage.Name = "alarmtabPage";
			this.alarmtabPage.Size = new System.Drawing.Size(908, 465);
			this.alarmtabPage.TabIndex = 3;
			this.alarmtabPage.Text = "Alarm";
			//
			// alarmGrid
			//
			this.alarmGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.alarmGrid.CaptionText = "Alarm";
			this.alarmGrid.DataMember = "";
			this.alarmGrid.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alarmGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.alarmGrid.Location = new System.Drawing.Point(0, 0);
			this.alarmGrid.Name = "alarmGrid";
			this.alarmGrid.ReadOnly = true;
			this.alarmGrid.Size = new System.Drawing.Size(864, 385);

			this.alarmGrid.TabIndex = 0;
			//
			// eventtabPage
			//
			this.eventtabPage.Controls.Add(this.eventGrid);
			this.eventtabPage.Location = new System.Drawing.Point(4, 24);
			this.eventtabPage.Name = "eventtabPage";
			this.eventtabPage.Size = new System.Drawing.Size(908, 465);
			this.eventtabPage.TabIndex = 4;
			this.eventtabPage.Text = "Event";
			//
			// eventGrid
			//
			this.eventGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.eventGrid.CaptionText = "Event";
			this.eventGrid.DataMember = "";
			this.eventGrid.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.eventGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.eventGrid.Location = new System.Drawing.Point(0, 0);
			this.eventGrid.Name = "eventGrid";
			this.eventGrid.ReadOnly = true;
			this.eventGrid.Size = new System.Drawing.Size(872, 281);

			this.eventGrid.TabIndex = 2;
			//
			// memotabPage
			//
			this.memotabPage.Controls.Add(this.memoGrid);
			this.memotabPage.Location = new System.Drawing.Point(4, 24);
			this.memotabPage.Name = "memotabPage";
			this.memotabPage.Size = new System.Drawing.Size(908, 465);
			this.memotabPage.TabIndex = 5;
			this.memotabPage.Text = "Memo";
			//
			// memoGrid
			//
			this.memoGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.memoGrid.CaptionText = "Memo";
			this.memoGrid.DataMember = "";
			this.memoGrid.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.memoGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.memoGrid.Location = new System.Drawing.Point(0, 0);
			this.memoGrid.Name = "memoGrid";
			this.memoGrid.ReadOnly = true;
			this.memoGrid.Size = new System.Drawing.Size(872, 281);

			this.memoGrid.TabIndex = 3;
			this.memoGrid.DoubleClick += new System.EventHandler(this.memoGrid_DoubleClick);
			this.memoGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.memoGrid_MouseDown);
			//
			// opctabPage
			//
			this.opctabPage.Controls.Add(this.opctabControl);
			this.opctabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.opctabPage.Name = "opctabPage";
			this.opctabPage.Size = new System.Drawing.Size(916, 498);
			this.opctabPage.TabIndex = 13;
			this.opctabPage.Text = "Remote";
			this.opctabPage.UseVisualStyleBackColor = true;
			//
			// opctabControl
			//
			this.opctabControl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.opctabControl.Controls.Add(this.serverTabPage);
			this.opctabControl.Controls.Add(this.designtabPage);
			this.opctabControl.Controls.Add(this.recordtabPage);
			this.opctabControl.Location = new System.Drawing.Point(0, 0);
			this.opctabControl.Name = "opctabControl";
			this.opctabControl.SelectedIndex = 0;
			this.opctabControl.Size = new System.Drawing.Size(916, 498);
			this.opctabControl.TabIndex = 0;
			this.opctabControl.SelectedIndexChanged += new System.EventHandler(this.opctabControl_SelectedIndexChanged);
			//
			// serverTabPage
			//
			this.serverTabPage.Controls.Add(this.m_DeviceOPCServer);
			this.serverTabPage.Controls.Add(this.opcbtnPanel);
			this.serverTabPage.Controls.Add(this.deviceListLabel);
			this.serverTabPage.Controls.Add(this.filesComboBox);
			this.serverTabPage.Controls.Add(this.itemListLabel);
			this.serverTabPage.Controls.Add(this.serverTV);
			this.serverTabPage.Controls.Add(this.addItemBtn);
			this.serverTabPage.Controls.Add(this.deleteItemBtn);
			this.serverTabPage.Controls.Add(this.itemTV);
			this.serverTabPage.Controls.Add(this.mutecheckbox);
			this.serverTabPage.Controls.Add(this.tablebottomPanel);
			this.serverTabPage.Controls.Add(this.tableVScrollBar);
			this.serverTabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.serverTabPage.Name = "serverTabPage";
			this.serverTabPage.Size = new System.Drawing.Size(908, 469);
			this.serverTabPage.TabIndex = 1;
			this.serverTabPage.Text = "Device Manager";
			//
			// m_DeviceOPCServer
			//
			this.m_DeviceOPCServer.Enabled = true;
			this.m_DeviceOPCServer.Location = new System.Drawing.Point(8, 382);
			this.m_DeviceOPCServer.Name = "m_DeviceOPCServer";
			this.m_DeviceOPCServer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_DeviceOPCServer.OcxState")));
			this.m_DeviceOPCServer.Size = new System.Drawing.Size(32, 32);
			this.m_DeviceOPCServer.TabIndex = 21;
			//
			// opcbtnPanel
			//
			this.opcbtnPanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.opcbtnPanel.Controls.Add(this.btnViewAll);
			this.opcbtnPanel.Controls.Add(this.saveDeviceFileBtn);
			this.opcbtnPanel.Controls.Add(this.deletefileBtn);
			this.opcbtnPanel.Controls.Add(this.runBtn);
			this.opcbtnPanel.Controls.Add(this.btnAddOpcServer);
			this.opcbtnPanel.Location = new System.Drawing.Point(0, 128);
			this.opcbtnPanel.Name = "opcbtnPanel";
			this.opcbtnPanel.Size = new System.Drawing.Size(114, 176);
			this.opcbtnPanel.TabIndex = 20;
			//
			// btnViewAll
			//
			this.btnViewAll.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnViewAll.Location = new System.Drawing.Point(1, 52);
			this.btnViewAll.Name = "btnViewAll";
			this.btnViewAll.Size = new System.Drawing.Size(111, 23);
			this.btnViewAll.TabIndex = 19;
			this.btnViewAll.Text = "View All";
			this.btnViewAll.UseVisualStyleBackColor = false;
			this.btnViewAll.Click += new System.EventHandler(this.btnViewAll_Click);
			//
			// saveDeviceFileBtn
			//
			this.saveDeviceFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.saveDeviceFileBtn.BackColor = System.Drawing.SystemColors.Control;
			this.saveDeviceFileBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.saveDeviceFileBtn.Location = new System.Drawing.Point(1, 77);
			this.saveDeviceFileBtn.Name = "saveDeviceFileBtn";
			this.saveDeviceFileBtn.Size = new System.Drawing.Size(111, 23);
			this.saveDeviceFileBtn.TabIndex = 10;
			this.saveDeviceFileBtn.Text = "Save";
			this.toolTip1.SetToolTip(this.saveDeviceFileBtn, "Save File");
			this.saveDeviceFileBtn.UseVisualStyleBackColor = false;
			this.saveDeviceFileBtn.Click += new System.EventHandler(this.saveDeviceFileBtn_Click);
			//
			// deletefileBtn
			//
			this.deletefileBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.deletefileBtn.BackColor = System.Drawing.SystemColors.Control;
			this.deletefileBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deletefileBtn.Location = new System.Drawing.Point(1, 102);
			this.deletefileBtn.Name = "deletefileBtn";
			this.deletefileBtn.Size = new System.Drawing.Size(111, 23);
			this.deletefileBtn.TabIndex = 15;
			this.deletefileBtn.Text = "Delete";
			this.toolTip1.SetToolTip(this.deletefileBtn, "Delete File");
			this.deletefileBtn.UseVisualStyleBackColor = false;
			this.deletefileBtn.Click += new System.EventHandler(this.deletefileBtn_Click);
			//
			// runBtn
			//
			this.runBtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.runBtn.BackColor = System.Drawing.Color.Lime;
			this.runBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.runBtn.Location = new System.Drawing.Point(1, 127);
			this.runBtn.Name = "runBtn";
			this.runBtn.Size = new System.Drawing.Size(111, 23);
			this.runBtn.TabIndex = 11;
			this.runBtn.Text = "Run";
			this.toolTip1.SetToolTip(this.runBtn, "Run The Servers");
			this.runBtn.UseVisualStyleBackColor = false;
			this.runBtn.Click += new System.EventHandler(this.runBtn_Click);
			//
			// btnAddOpcServer
			//
			this.btnAddOpcServer.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddOpcServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddOpcServer.Location = new System.Drawing.Point(1, 27);
			this.btnAddOpcServer.Name = "btnAddOpcServer";
			this.btnAddOpcServer.Size = new System.Drawing.Size(112, 23);
			this.btnAddOpcServer.TabIndex = 18;
			this.btnAddOpcServer.Text = "Add OPC Server";
			this.btnAddOpcServer.UseVisualStyleBackColor = false;
			this.btnAddOpcServer.Click += new System.EventHandler(this.btnAddOpcServer_Click);
			//
			// deviceListLabel
			//
			this.deviceListLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deviceListLabel.Location = new System.Drawing.Point(8, 8);
			this.deviceListLabel.Name = "deviceListLabel";
			this.deviceListLabel.Size = new System.Drawing.Size(128, 23);
			this.deviceListLabel.TabIndex = 2;
			this.deviceListLabel.Text = "OPC Device:";
			//
			// filesComboBox
			//
			this.filesComboBox.Items.AddRange(new object[] { "(Select A File)" });
			this.filesComboBox.Location = new System.Drawing.Point(136, 8);
			this.filesComboBox.Name = "filesComboBox";
			this.filesComboBox.Size = new System.Drawing.Size(216, 24);
			this.filesComboBox.TabIndex = 9;
			this.filesComboBox.SelectedIndexChanged += new System.EventHandler(this.filesComboBox_SelectedIndexChanged);
			this.filesComboBox.DropDown += new System.EventHandler(this.filesComboBox_DropDown);
			//
			// itemListLabel
			//
			this.itemListLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.itemListLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.itemListLabel.Location = new System.Drawing.Point(392, 8);
			this.itemListLabel.Name = "itemListLabel";
			this.itemListLabel.Size = new System.Drawing.Size(136, 23);
			this.itemListLabel.TabIndex = 6;
			this.itemListLabel.Text = "Item List:";
			//
			// serverTV
			//
			this.serverTV.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.serverTV.BackColor = System.Drawing.SystemColors.Info;
			this.serverTV.Location = new System.Drawing.Point(116, 36);
			this.serverTV.Name = "serverTV";
			this.serverTV.Size = new System.Drawing.Size(240, 408);
			this.serverTV.TabIndex = 4;
			this.serverTV.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.serverTV_AfterLabelEdit);
			this.serverTV.DoubleClick += new System.EventHandler(this.serverTV_DoubleClick);
			this.serverTV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.serverTV_MouseUp);
			//
			// addItemBtn
			//
			this.addItemBtn.Enabled = false;
			this.addItemBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addItemBtn.Location = new System.Drawing.Point(360, 180);
			this.addItemBtn.Name = "addItemBtn";
			this.addItemBtn.Size = new System.Drawing.Size(32, 23);
			this.addItemBtn.TabIndex = 8;
			this.addItemBtn.Text = "<--";
			this.toolTip1.SetToolTip(this.addItemBtn, "Add Item");
			this.addItemBtn.Click += new System.EventHandler(this.addItemBtn_Click);
			//
			// deleteItemBtn
			//
			this.deleteItemBtn.Enabled = false;
			this.deleteItemBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteItemBtn.Location = new System.Drawing.Point(360, 224);
			this.deleteItemBtn.Name = "deleteItemBtn";
			this.deleteItemBtn.Size = new System.Drawing.Size(32, 23);
			this.deleteItemBtn.TabIndex = 17;
			this.deleteItemBtn.Text = "-->";
			this.toolTip1.SetToolTip(this.deleteItemBtn, "Remove Item");
			this.deleteItemBtn.Click += new System.EventHandler(this.deleteItemBtn_Click);
			//
			// itemTV
			//
			this.itemTV.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.itemTV.BackColor = System.Drawing.SystemColors.Info;
			this.itemTV.Location = new System.Drawing.Point(394, 36);
			this.itemTV.Name = "itemTV";
			this.itemTV.Size = new System.Drawing.Size(240, 408);
			this.itemTV.TabIndex = 7;
			this.itemTV.DoubleClick += new System.EventHandler(this.itemTV_DoubleClick);
			this.itemTV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemTV_MouseUp);
			this.itemTV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.itemTV_MouseDown);
			//
			// mutecheckbox
			//
			this.mutecheckbox.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.mutecheckbox.Checked = true;
			this.mutecheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mutecheckbox.Location = new System.Drawing.Point(8, 420);
			this.mutecheckbox.Name = "mutecheckbox";
			this.mutecheckbox.Size = new System.Drawing.Size(104, 24);
			this.mutecheckbox.TabIndex = 14;
			this.mutecheckbox.Text = "Show Live";
			this.mutecheckbox.CheckedChanged += new System.EventHandler(this.mutecheckbox_CheckedChanged);
			//
			// tablebottomPanel
			//
			this.tablebottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.tablebottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.tablebottomPanel.Controls.Add(this.tableTopPanel);
			this.tablebottomPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tablebottomPanel.Location = new System.Drawing.Point(394, 36);
			this.tablebottomPanel.Name = "tablebottomPanel";
			this.tablebottomPanel.Size = new System.Drawing.Size(490, 408);
			this.tablebottomPanel.TabIndex = 12;
			this.tablebottomPanel.Visible = false;
			//
			// tableTopPanel
			//
			this.tableTopPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.tableTopPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.tableTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tableTopPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tableTopPanel.Location = new System.Drawing.Point(0, 0);
			this.tableTopPanel.Name = "tableTopPanel";
			this.tableTopPanel.Size = new System.Drawing.Size(490, 526);
			this.tableTopPanel.TabIndex = 0;
			this.tableTopPanel.Visible = false;
			//
			// tableVScrollBar
			//
			this.tableVScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.tableVScrollBar.LargeChange = 100;
			this.tableVScrollBar.Location = new System.Drawing.Point(880, 36);
			this.tableVScrollBar.Maximum = 200;
			this.tableVScrollBar.Minimum = 1;
			this.tableVScrollBar.Name = "tableVScrollBar";
			this.tableVScrollBar.Size = new System.Drawing.Size(24, 408);
			this.tableVScrollBar.SmallChange = Max_RecordDataChart;
			this.tableVScrollBar.TabIndex = 13;
			this.tableVScrollBar.Value = 1;
			this.tableVScrollBar.Visible = false;
			this.tableVScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tableVScrollBar_Scroll);
			//
			// designtabPage
			//
			this.designtabPage.BackColor = System.Drawing.Color.Beige;
			this.designtabPage.Controls.Add(this.designpageBottomPanel);
			this.designtabPage.Controls.Add(this.designpageVScrollBar);
			this.designtabPage.Controls.Add(this.designpageHScrollBar);
			this.designtabPage.Location = new System.Drawing.Point(4, 22);
			this.designtabPage.Name = "designtabPage";
			this.designtabPage.Size = new System.Drawing.Size(908, 472);
			this.designtabPage.TabIndex = 2;
			this.designtabPage.Text = "Design Page";
			//
			// designpageBottomPanel
			//
			this.designpageBottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.designpageBottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.designpageBottomPanel.Controls.Add(this.designpageToolboxpanel);
			this.designpageBottomPanel.Controls.Add(this.designpageTopPanel);
			this.designpageBottomPanel.Location = new System.Drawing.Point(0, 0);
			this.designpageBottomPanel.Name = "designpageBottomPanel";
			this.designpageBottomPanel.Size = new System.Drawing.Size(884, 447);
			this.designpageBottomPanel.TabIndex = 0;
			//
			// designpageToolboxpanel
			//
			this.designpageToolboxpanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.designpageToolboxpanel.BackColor = System.Drawing.Color.Beige;
			this.designpageToolboxpanel.Controls.Add(this.bkimgpanel);
			this.designpageToolboxpanel.Controls.Add(this.runwidgetbtn);
			this.designpageToolboxpanel.Controls.Add(this.button5);
			this.designpageToolboxpanel.Controls.Add(this.widgetsComboBox);
			this.designpageToolboxpanel.Controls.Add(this.deleteProjectBtn);
			this.designpageToolboxpanel.Controls.Add(this.saveProjectBtn);
			this.designpageToolboxpanel.Controls.Add(this.button4);
			this.designpageToolboxpanel.Controls.Add(this.projectscomboBox);
			this.designpageToolboxpanel.Controls.Add(this.projectlabel);
			this.designpageToolboxpanel.Location = new System.Drawing.Point(0, 0);
			this.designpageToolboxpanel.Name = "designpageToolboxpanel";
			this.designpageToolboxpanel.Size = new System.Drawing.Size(7968, 32);
			this.designpageToolboxpanel.TabIndex = 0;
			//
			// bkimgpanel
			//
			this.bkimgpanel.BackColor = System.Drawing.Color.Thistle;
			this.bkimgpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.bkimgpanel.Controls.Add(this.clearbkimgbtn);
			this.bkimgpanel.Controls.Add(this.bkimglabel);
			this.bkimgpanel.Controls.Add(this.bkimagebtn);
			this.bkimgpanel.Location = new System.Drawing.Point(528, 0);
			this.bkimgpanel.Name = "bkimgpanel";
			this.bkimgpanel.Size = new System.Drawing.Size(293, 28);
			this.bkimgpanel.TabIndex = 14;
			//
			// clearbkimgbtn
			//
			this.clearbkimgbtn.BackColor = System.Drawing.Color.Silver;
			this.clearbkimgbtn.Location = new System.Drawing.Point(210, 0);
			this.clearbkimgbtn.Name = "clearbkimgbtn";
			this.clearbkimgbtn.Size = new System.Drawing.Size(72, 24);
			this.clearbkimgbtn.TabIndex = 12;
			this.clearbkimgbtn.Text = "Clear";
			this.clearbkimgbtn.UseVisualStyleBackColor = false;
			this.clearbkimgbtn.Click += new System.EventHandler(this.clearbkimgbtn_Click);
			//
			// bkimglabel
			//
			this.bkimglabel.AutoSize = true;
			this.bkimglabel.Location = new System.Drawing.Point(3, 4);
			this.bkimglabel.Name = "bkimglabel";
			this.bkimglabel.Size = new System.Drawing.Size(128, 16);
			this.bkimglabel.TabIndex = 0;
			this.bkimglabel.Text = "Background Image";
			//
			// bkimagebtn
			//
			this.bkimagebtn.BackColor = System.Drawing.Color.Silver;
			this.bkimagebtn.Location = new System.Drawing.Point(137, 0);
			this.bkimagebtn.Name = "bkimagebtn";
			this.bkimagebtn.Size = new System.Drawing.Size(72, 24);
			this.bkimagebtn.TabIndex = 11;
			this.bkimagebtn.Text = "Load";
			this.bkimagebtn.UseVisualStyleBackColor = false;
			this.bkimagebtn.Click += new System.EventHandler(this.bkimagebtn_Click);
			//
			// runwidgetbtn
			//
			this.runwidgetbtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.runwidgetbtn.BackColor = System.Drawing.Color.Lime;
			this.runwidgetbtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.runwidgetbtn.Location = new System.Drawing.Point(276, 6);
			this.runwidgetbtn.Name = "runwidgetbtn";
			this.runwidgetbtn.Size = new System.Drawing.Size(56, 23);
			this.runwidgetbtn.TabIndex = 13;
			this.runwidgetbtn.Text = "Run";
			this.toolTip1.SetToolTip(this.runwidgetbtn, "Run The Servers");
			this.runwidgetbtn.UseVisualStyleBackColor = false;
			this.runwidgetbtn.Click += new System.EventHandler(this.runBtn_Click);
			//
			// button5
			//
			this.button5.BackColor = System.Drawing.SystemColors.Control;
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button5.Location = new System.Drawing.Point(522, 5);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(2, 23);
			this.button5.TabIndex = 10;
			this.button5.Text = "button5";
			this.button5.UseVisualStyleBackColor = false;
			//
			// widgetsComboBox
			//
			this.widgetsComboBox.DisplayMember = "ItemData";
			this.widgetsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.widgetsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.widgetsComboBox.ImageList = null;
			this.widgetsComboBox.Items.AddRange(new object[] { "(Select a Control)", "Small Thermometer", "Large Thermometer", "Small Digital 1", "Large Digital 1", "Small Digital 2", "Large Digital 2", "Small Bar", "Large Bar", "Trend" });
			this.widgetsComboBox.Location = new System.Drawing.Point(342, 6);
			this.widgetsComboBox.Name = "widgetsComboBox";
			this.widgetsComboBox.Size = new System.Drawing.Size(176, 22);
			this.widgetsComboBox.TabIndex = 9;
			this.widgetsComboBox.SelectedIndexChanged += new System.EventHandler(this.widgetsComboBox_SelectedIndexChanged);
			this.widgetsComboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widgetsComboBox_MouseDown);
			//
			// deleteProjectBtn
			//
			this.deleteProjectBtn.BackColor = System.Drawing.SystemColors.Control;
			this.deleteProjectBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteProjectBtn.Image = ((System.Drawing.Image)(resources.GetObject("deleteProjectBtn.Image")));
			this.deleteProjectBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.deleteProjectBtn.Location = new System.Drawing.Point(248, 6);
			this.deleteProjectBtn.Name = "deleteProjectBtn";
			this.deleteProjectBtn.Size = new System.Drawing.Size(23, 23);
			this.deleteProjectBtn.TabIndex = 5;
			this.toolTip1.SetToolTip(this.deleteProjectBtn, "Delete Project");
			this.deleteProjectBtn.UseVisualStyleBackColor = false;
			this.deleteProjectBtn.Click += new System.EventHandler(this.deleteProjectBtn_Click);
			//
			// saveProjectBtn
			//
			this.saveProjectBtn.BackColor = System.Drawing.SystemColors.Control;
			this.saveProjectBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.saveProjectBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveProjectBtn.Image")));
			this.saveProjectBtn.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.saveProjectBtn.Location = new System.Drawing.Point(220, 6);
			this.saveProjectBtn.Name = "saveProjectBtn";
			this.saveProjectBtn.Size = new System.Drawing.Size(23, 23);
			this.saveProjectBtn.TabIndex = 4;
			this.toolTip1.SetToolTip(this.saveProjectBtn, "Save Project");
			this.saveProjectBtn.UseVisualStyleBackColor = false;
			this.saveProjectBtn.Click += new System.EventHandler(this.saveProjectBtn_Click);
			//
			// button4
			//
			this.button4.BackColor = System.Drawing.SystemColors.Control;
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button4.Location = new System.Drawing.Point(336, 6);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(2, 23);
			this.button4.TabIndex = 3;
			this.button4.Text = "button4";
			this.button4.UseVisualStyleBackColor = false;
			//
			// projectscomboBox
			//
			this.projectscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.projectscomboBox.Items.AddRange(new object[] { "(Select A Project)" });
			this.projectscomboBox.Location = new System.Drawing.Point(72, 6);
			this.projectscomboBox.MaxDropDownItems = 100;
			this.projectscomboBox.Name = "projectscomboBox";
			this.projectscomboBox.Size = new System.Drawing.Size(144, 24);
			this.projectscomboBox.TabIndex = 2;
			this.projectscomboBox.SelectedIndexChanged += new System.EventHandler(this.projectscomboBox_SelectedIndexChanged);
			this.projectscomboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.projectscomboBox_MouseDown);
			this.projectscomboBox.DropDown += new System.EventHandler(this.projectscomboBox_DropDown);
			//
			// projectlabel
			//
			this.projectlabel.Location = new System.Drawing.Point(0, 8);
			this.projectlabel.Name = "projectlabel";
			this.projectlabel.Size = new System.Drawing.Size(72, 23);
			this.projectlabel.TabIndex = 1;
			this.projectlabel.Text = "Project:";
			//
			// designpageTopPanel
			//
			this.designpageTopPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.designpageTopPanel.BackColor = System.Drawing.Color.Gainsboro;
			this.designpageTopPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.designpageTopPanel.Location = new System.Drawing.Point(0, 32);
			this.designpageTopPanel.Name = "designpageTopPanel";
			this.designpageTopPanel.Size = new System.Drawing.Size(7992, 7999);
			this.designpageTopPanel.TabIndex = 1;
			//
			// designpageVScrollBar
			//
			this.designpageVScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.designpageVScrollBar.LargeChange = 100;
			this.designpageVScrollBar.Location = new System.Drawing.Point(884, 32);
			this.designpageVScrollBar.Maximum = 3000;
			this.designpageVScrollBar.Name = "designpageVScrollBar";
			this.designpageVScrollBar.Size = new System.Drawing.Size(24, 414);
			this.designpageVScrollBar.SmallChange = 10;
			this.designpageVScrollBar.TabIndex = 61;
			this.designpageVScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.designpageVScrollBar_Scroll);
			//
			// designpageHScrollBar
			//
			this.designpageHScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.designpageHScrollBar.LargeChange = 1770;
			this.designpageHScrollBar.Location = new System.Drawing.Point(-4, 446);
			this.designpageHScrollBar.Maximum = 7084;
			this.designpageHScrollBar.Name = "designpageHScrollBar";
			this.designpageHScrollBar.Size = new System.Drawing.Size(908, 24);
			this.designpageHScrollBar.SmallChange = Max_RecordDataChart;
			this.designpageHScrollBar.TabIndex = 1;
			this.designpageHScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.designpageHScrollBar_Scroll);
			//
			// recordtabPage
			//
			this.recordtabPage.Controls.Add(this.recordPageBottomPanel);
			this.recordtabPage.Controls.Add(this.recordpageVScrollBar);
			this.recordtabPage.Controls.Add(this.recordpageHScrollBar);
			this.recordtabPage.Location = new System.Drawing.Point(4, 22);
			this.recordtabPage.Name = "recordtabPage";
			this.recordtabPage.Size = new System.Drawing.Size(908, 472);
			this.recordtabPage.TabIndex = 3;
			this.recordtabPage.Text = "Real Time Record";
			//
			// recordPageBottomPanel
			//
			this.recordPageBottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.recordPageBottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.recordPageBottomPanel.Controls.Add(this.recordpageToolboxpanel);
			this.recordPageBottomPanel.Controls.Add(this.recordPageTopPanel);
			this.recordPageBottomPanel.Location = new System.Drawing.Point(0, 0);
			this.recordPageBottomPanel.Name = "recordPageBottomPanel";
			this.recordPageBottomPanel.Size = new System.Drawing.Size(884, 447);
			this.recordPageBottomPanel.TabIndex = 0;
			//
			// recordpageToolboxpanel
			//
			this.recordpageToolboxpanel.BackColor = System.Drawing.SystemColors.Control;
			this.recordpageToolboxpanel.Controls.Add(this.recordwgtBtn);
			this.recordpageToolboxpanel.Location = new System.Drawing.Point(0, 0);
			this.recordpageToolboxpanel.Name = "recordpageToolboxpanel";
			this.recordpageToolboxpanel.Size = new System.Drawing.Size(7972, 27);
			this.recordpageToolboxpanel.TabIndex = 2;
			//
			// recordwgtBtn
			//
			this.recordwgtBtn.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.recordwgtBtn.Location = new System.Drawing.Point(0, 0);
			this.recordwgtBtn.Name = "recordwgtBtn";
			this.recordwgtBtn.Size = new System.Drawing.Size(136, 23);
			this.recordwgtBtn.TabIndex = 0;
			this.recordwgtBtn.Text = "Record Widget";
			this.recordwgtBtn.UseVisualStyleBackColor = false;
			this.recordwgtBtn.Click += new System.EventHandler(this.recordwgtBtn_Click);
			//
			// recordPageTopPanel
			//
			this.recordPageTopPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.recordPageTopPanel.BackColor = System.Drawing.Color.Cornsilk;
			this.recordPageTopPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.recordPageTopPanel.Location = new System.Drawing.Point(0, 27);
			this.recordPageTopPanel.Name = "recordPageTopPanel";
			this.recordPageTopPanel.Size = new System.Drawing.Size(7992, 7999);
			this.recordPageTopPanel.TabIndex = 1;
			//
			// recordpageVScrollBar
			//
			this.recordpageVScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.recordpageVScrollBar.LargeChange = 100;
			this.recordpageVScrollBar.Location = new System.Drawing.Point(884, 27);
			this.recordpageVScrollBar.Maximum = 3000;
			this.recordpageVScrollBar.Name = "recordpageVScrollBar";
			this.recordpageVScrollBar.Size = new System.Drawing.Size(24, 419);
			this.recordpageVScrollBar.SmallChange = 10;
			this.recordpageVScrollBar.TabIndex = 1;
			this.recordpageVScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.recordpageVScrollBar_Scroll);
			//
			// recordpageHScrollBar
			//
			this.recordpageHScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.recordpageHScrollBar.LargeChange = 1770;
			this.recordpageHScrollBar.Location = new System.Drawing.Point(0, 448);
			this.recordpageHScrollBar.Maximum = 7084;
			this.recordpageHScrollBar.Name = "recordpageHScrollBar";
			this.recordpageHScrollBar.Size = new System.Drawing.Size(908, 24);
			this.recordpageHScrollBar.SmallChange = 10;
			this.recordpageHScrollBar.TabIndex = 0;
			this.recordpageHScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.recordpageHScrollBar_Scroll);
			//
			// realtimeviewtabPage
			//
			this.realtimeviewtabPage.Controls.Add(this.realtiemviewbottompanel);
			this.realtimeviewtabPage.Controls.Add(this.realtimeviewvScrollBarV);
			this.realtimeviewtabPage.Controls.Add(this.realtimevewHScrollBar);
			this.realtimeviewtabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.realtimeviewtabPage.Name = "realtimeviewtabPage";
			this.realtimeviewtabPage.Size = new System.Drawing.Size(916, 498);
			this.realtimeviewtabPage.TabIndex = 14;
			this.realtimeviewtabPage.Text = "Real Time View";
			this.realtimeviewtabPage.UseVisualStyleBackColor = true;
			//
			// realtiemviewbottompanel
			//
			this.realtiemviewbottompanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.realtiemviewbottompanel.BackColor = System.Drawing.Color.Transparent;
			this.realtiemviewbottompanel.Controls.Add(this.realtimeviewtoppanel);
			this.realtiemviewbottompanel.Controls.Add(this.realtimeviewtoolboxpanel);
			this.realtiemviewbottompanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.realtiemviewbottompanel.Location = new System.Drawing.Point(0, 0);
			this.realtiemviewbottompanel.Name = "realtiemviewbottompanel";
			this.realtiemviewbottompanel.Size = new System.Drawing.Size(884, 474);
			this.realtiemviewbottompanel.TabIndex = 0;
			//
			// realtimeviewtoppanel
			//
			this.realtimeviewtoppanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.realtimeviewtoppanel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.realtimeviewtoppanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.realtimeviewtoppanel.Location = new System.Drawing.Point(0, 32);
			this.realtimeviewtoppanel.Name = "realtimeviewtoppanel";
			this.realtimeviewtoppanel.Size = new System.Drawing.Size(7992, 8026);
			this.realtimeviewtoppanel.TabIndex = 1;
			//
			// realtimeviewtoolboxpanel
			//
			this.realtimeviewtoolboxpanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.realtimeviewtoolboxpanel.BackColor = System.Drawing.Color.Beige;
			this.realtimeviewtoolboxpanel.Controls.Add(this.rtvbkimgpanel);
			this.realtimeviewtoolboxpanel.Controls.Add(this.seperatebtn);
			this.realtimeviewtoolboxpanel.Controls.Add(this.pjcomboBox);
			this.realtimeviewtoolboxpanel.Controls.Add(this.pjlabel);
			this.realtimeviewtoolboxpanel.Location = new System.Drawing.Point(0, 0);
			this.realtimeviewtoolboxpanel.Name = "realtimeviewtoolboxpanel";
			this.realtimeviewtoolboxpanel.Size = new System.Drawing.Size(7968, 32);
			this.realtimeviewtoolboxpanel.TabIndex = 0;
			//
			// rtvbkimgpanel
			//
			this.rtvbkimgpanel.BackColor = System.Drawing.Color.Thistle;
			this.rtvbkimgpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.rtvbkimgpanel.Controls.Add(this.clearrtbkimgbtn);
			this.rtvbkimgpanel.Controls.Add(this.rtvbkimglabel);
			this.rtvbkimgpanel.Controls.Add(this.rtpjbkimagbtn);
			this.rtvbkimgpanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rtvbkimgpanel.Location = new System.Drawing.Point(234, 0);
			this.rtvbkimgpanel.Name = "rtvbkimgpanel";
			this.rtvbkimgpanel.Size = new System.Drawing.Size(293, 28);
			this.rtvbkimgpanel.TabIndex = 3;
			//
			// clearrtbkimgbtn
			//
			this.clearrtbkimgbtn.BackColor = System.Drawing.Color.Silver;
			this.clearrtbkimgbtn.Location = new System.Drawing.Point(212, 1);
			this.clearrtbkimgbtn.Name = "clearrtbkimgbtn";
			this.clearrtbkimgbtn.Size = new System.Drawing.Size(72, 24);
			this.clearrtbkimgbtn.TabIndex = 4;
			this.clearrtbkimgbtn.Text = "Clear";
			this.clearrtbkimgbtn.UseVisualStyleBackColor = false;
			this.clearrtbkimgbtn.Click += new System.EventHandler(this.clearrtbkimgbtn_Click);
			//
			// rtvbkimglabel
			//
			this.rtvbkimglabel.AutoSize = true;
			this.rtvbkimglabel.Location = new System.Drawing.Point(3, 4);
			this.rtvbkimglabel.Name = "rtvbkimglabel";
			this.rtvbkimglabel.Size = new System.Drawing.Size(128, 16);
			this.rtvbkimglabel.TabIndex = 0;
			this.rtvbkimglabel.Text = "Background Image";
			//
			// rtpjbkimagbtn
			//
			this.rtpjbkimagbtn.BackColor = System.Drawing.Color.Silver;
			this.rtpjbkimagbtn.Location = new System.Drawing.Point(134, 0);
			this.rtpjbkimagbtn.Name = "rtpjbkimagbtn";
			this.rtpjbkimagbtn.Size = new System.Drawing.Size(72, 24);
			this.rtpjbkimagbtn.TabIndex = 3;
			this.rtpjbkimagbtn.Text = "Load";
			this.rtpjbkimagbtn.UseVisualStyleBackColor = false;
			this.rtpjbkimagbtn.Click += new System.EventHandler(this.rtpjbkimagbtn_Click);
			//
			// seperatebtn
			//
			this.seperatebtn.Location = new System.Drawing.Point(224, 4);
			this.seperatebtn.Name = "seperatebtn";
			this.seperatebtn.Size = new System.Drawing.Size(2, 23);
			this.seperatebtn.TabIndex = 2;
			//
			// pjcomboBox
			//
			this.pjcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pjcomboBox.Items.AddRange(new object[] { "(Select A Project)" });
			this.pjcomboBox.Location = new System.Drawing.Point(72, 6);
			this.pjcomboBox.MaxDropDownItems = 100;
			this.pjcomboBox.Name = "pjcomboBox";
			this.pjcomboBox.Size = new System.Drawing.Size(144, 21);
			this.pjcomboBox.TabIndex = 1;
			this.pjcomboBox.SelectedIndexChanged += new System.EventHandler(this.pjcomboBox_SelectedIndexChanged);
			this.pjcomboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.projectscomboBox_MouseDown);
			this.pjcomboBox.DropDown += new System.EventHandler(this.projectscomboBox_DropDown);
			//
			// pjlabel
			//
			this.pjlabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pjlabel.Location = new System.Drawing.Point(0, 8);
			this.pjlabel.Name = "pjlabel";
			this.pjlabel.Size = new System.Drawing.Size(72, 23);
			this.pjlabel.TabIndex = 0;
			this.pjlabel.Text = "Projects:";
			//
			// realtimeviewvScrollBarV
			//
			this.realtimeviewvScrollBarV.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.realtimeviewvScrollBarV.LargeChange = 100;
			this.realtimeviewvScrollBarV.Location = new System.Drawing.Point(884, 32);
			this.realtimeviewvScrollBarV.Maximum = 3000;
			this.realtimeviewvScrollBarV.Name = "realtimeviewvScrollBarV";
			this.realtimeviewvScrollBarV.Size = new System.Drawing.Size(24, 442);
			this.realtimeviewvScrollBarV.SmallChange = 10;
			this.realtimeviewvScrollBarV.TabIndex = 0;
			this.realtimeviewvScrollBarV.Scroll += new System.Windows.Forms.ScrollEventHandler(this.realtimeviewvScrollBarV_Scroll);
			//
			// realtimevewHScrollBar
			//
			this.realtimevewHScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.realtimevewHScrollBar.LargeChange = 1770;
			this.realtimevewHScrollBar.Location = new System.Drawing.Point(-4, 474);
			this.realtimevewHScrollBar.Maximum = 7084;
			this.realtimevewHScrollBar.Name = "realtimevewHScrollBar";
			this.realtimevewHScrollBar.Size = new System.Drawing.Size(908, 24);
			this.realtimevewHScrollBar.SmallChange = Max_RecordDataChart;
			this.realtimevewHScrollBar.TabIndex = 0;
			this.realtimevewHScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.realtimevewHScrollBar_Scroll);
			//
			// configtabPage
			//
			this.configtabPage.BackColor = System.Drawing.Color.LightGray;
			this.configtabPage.Controls.Add(this.configcancelbtn);
			this.configtabPage.Controls.Add(this.configsaveasbtn);
			this.configtabPage.Controls.Add(this.configtabControl);
			this.configtabPage.Controls.Add(this.ftpgroupBox);
			this.configtabPage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.configtabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.configtabPage.Name = "configtabPage";
			this.configtabPage.Size = new System.Drawing.Size(916, 498);
			this.configtabPage.TabIndex = 15;
			this.configtabPage.Text = "Config";
			this.configtabPage.UseVisualStyleBackColor = true;
			//
			// configcancelbtn
			//
			this.configcancelbtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.configcancelbtn.Enabled = false;
			this.configcancelbtn.Location = new System.Drawing.Point(175, 464);
			this.configcancelbtn.Name = "configcancelbtn";
			this.configcancelbtn.Size = new System.Drawing.Size(79, 27);
			this.configcancelbtn.TabIndex = 6;
			this.configcancelbtn.Text = "Cancel";
			this.configcancelbtn.UseVisualStyleBackColor = true;
			this.configcancelbtn.Click += new System.EventHandler(this.configcancelbtn_Click);
			//
			// configsaveasbtn
			//
			this.configsaveasbtn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.configsaveasbtn.Enabled = false;
			this.configsaveasbtn.Location = new System.Drawing.Point(88, 464);
			this.configsaveasbtn.Name = "configsaveasbtn";
			this.configsaveasbtn.Size = new System.Drawing.Size(79, 27);
			this.configsaveasbtn.TabIndex = 5;
			this.configsaveasbtn.Text = "Save As";
			this.configsaveasbtn.UseVisualStyleBackColor = true;
			this.configsaveasbtn.Click += new System.EventHandler(this.configsaveasbtn_Click);
			//
			// configtabControl
			//
			this.configtabControl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.configtabControl.Controls.Add(this.configchanneltabPage);
			this.configtabControl.Controls.Add(this.configsystemtabPage);
			this.configtabControl.Controls.Add(this.configalarmtabPage);
			this.configtabControl.Controls.Add(this.digitaliotabPage);
			this.configtabControl.Location = new System.Drawing.Point(260, 3);
			this.configtabControl.Name = "configtabControl";
			this.configtabControl.SelectedIndex = 0;
			this.configtabControl.Size = new System.Drawing.Size(650, 492);
			this.configtabControl.TabIndex = 3;
			this.configtabControl.Visible = false;
			//
			// configchanneltabPage
			//
			this.configchanneltabPage.BackColor = System.Drawing.Color.Transparent;
			this.configchanneltabPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.configchanneltabPage.Controls.Add(this.channelsetuppanel);
			this.configchanneltabPage.Controls.Add(this.scalepanel);
			this.configchanneltabPage.Controls.Add(this.widgetpanel);
			this.configchanneltabPage.Controls.Add(this.decpointcomboBox);
			this.configchanneltabPage.Controls.Add(this.decpintslabel);
			this.configchanneltabPage.Controls.Add(this.engunitstextBox);
			this.configchanneltabPage.Controls.Add(this.engunitlabel);
			this.configchanneltabPage.Controls.Add(this.pttagtextBox);
			this.configchanneltabPage.Controls.Add(this.pttaglabel);
			this.configchanneltabPage.Controls.Add(this.chanalarmenablecheckBox);
			this.configchanneltabPage.Controls.Add(this.chanenablecheckBox);
			this.configchanneltabPage.Controls.Add(this.chancomboBox);
			this.configchanneltabPage.Controls.Add(this.chanlabel);
			this.configchanneltabPage.Location = new System.Drawing.Point(4, 23);
			this.configchanneltabPage.Name = "configchanneltabPage";
			this.configchanneltabPage.Padding = new System.Windows.Forms.Padding(3);
			this.configchanneltabPage.Size = new System.Drawing.Size(642, 465);
			this.configchanneltabPage.TabIndex = 0;
			this.configchanneltabPage.Text = "Channel";
			this.configchanneltabPage.UseVisualStyleBackColor = true;
			//
			// channelsetuppanel
			//
			this.channelsetuppanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.channelsetuppanel.BackColor = System.Drawing.Color.DarkGray;
			this.channelsetuppanel.Controls.Add(this.energypanel);
			this.channelsetuppanel.Controls.Add(this.movingavgpanel);
			this.channelsetuppanel.Controls.Add(this.channeltotagatedtimerpanel);
			this.channelsetuppanel.Controls.Add(this.channelsetupnontotalgatepanel);
			this.channelsetuppanel.Controls.Add(this.channeltypepanel);
			this.channelsetuppanel.Controls.Add(this.chansetupsplitbtn);
			this.channelsetuppanel.Controls.Add(this.channeltypecomboBox);
			this.channelsetuppanel.Controls.Add(this.channeltypelabel);
			this.channelsetuppanel.Controls.Add(this.chancalpanel);
			this.channelsetuppanel.Location = new System.Drawing.Point(1, 135);
			this.channelsetuppanel.Name = "channelsetuppanel";
			this.channelsetuppanel.Size = new System.Drawing.Size(572, 332);
			this.channelsetuppanel.TabIndex = 17;
			//
			// energypanel
			//
			this.energypanel.BackColor = System.Drawing.Color.DarkGray;
			this.energypanel.Controls.Add(this.degFcheckBox);
			this.energypanel.Controls.Add(this.btuemptypanel);
			this.energypanel.Controls.Add(this.btureftemppanel);
			this.energypanel.Controls.Add(this.btuperssurepanel);
			this.energypanel.Controls.Add(this.btudensitypanel);
			this.energypanel.Controls.Add(this.btuenergyunitpanel);
			this.energypanel.Controls.Add(this.btureturntempcomboBox);
			this.energypanel.Controls.Add(this.btureturntemplabel);
			this.energypanel.Controls.Add(this.btusupplytempcomboBox);
			this.energypanel.Controls.Add(this.btusupplytemplabel);
			this.energypanel.Controls.Add(this.btuflowunitcomboBox);
			this.energypanel.Controls.Add(this.btuflowcomboBox);
			this.energypanel.Controls.Add(this.btuflowlabel);
			this.energypanel.Location = new System.Drawing.Point(3, 57);
			this.energypanel.Name = "energypanel";
			this.energypanel.Size = new System.Drawing.Size(564, 226);
			this.energypanel.TabIndex = 12;
			//
			// degFcheckBox
			//
			this.degFcheckBox.AutoSize = true;
			this.degFcheckBox.Location = new System.Drawing.Point(229, 48);
			this.degFcheckBox.Name = "degFcheckBox";
			this.degFcheckBox.Size = new System.Drawing.Size(32, 18);
			this.degFcheckBox.TabIndex = 28;
			this.degFcheckBox.Text = "F";
			this.degFcheckBox.UseVisualStyleBackColor = true;
			this.degFcheckBox.Visible = false;
			//
			// btuemptypanel
			//
			this.btuemptypanel.BackColor = System.Drawing.Color.RosyBrown;
			this.btuemptypanel.Location = new System.Drawing.Point(52, 189);
			this.btuemptypanel.Name = "btuemptypanel";
			this.btuemptypanel.Size = new System.Drawing.Size(424, 34);
			this.btuemptypanel.TabIndex = 27;
			//
			// btureftemppanel
			//
			this.btureftemppanel.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.btureftemppanel.Controls.Add(this.btudegcomboBox);
			this.btureftemppanel.Controls.Add(this.btureftemptextBox);
			this.btureftemppanel.Controls.Add(this.btureftemplabel);
			this.btureftemppanel.Location = new System.Drawing.Point(52, 152);
			this.btureftemppanel.Name = "btureftemppanel";
			this.btureftemppanel.Size = new System.Drawing.Size(424, 34);
			this.btureftemppanel.TabIndex = 26;
			//
			// btudegcomboBox
			//
			this.btudegcomboBox.FormattingEnabled = true;
			this.btudegcomboBox.Items.AddRange(new object[] { "DegF", "DegC" });
			this.btudegcomboBox.Location = new System.Drawing.Point(159, 4);
			this.btudegcomboBox.Name = "btudegcomboBox";
			this.btudegcomboBox.Size = new System.Drawing.Size(69, 22);
			this.btudegcomboBox.TabIndex = Max_RecordDataChart;
			this.btudegcomboBox.SelectedIndexChanged += new System.EventHandler(this.btudegcomboBox_SelectedIndexChanged);
			//
			// btureftemptextBox
			//
			this.btureftemptextBox.Location = new System.Drawing.Point(74, 6);
			this.btureftemptextBox.Name = "btureftemptextBox";
			this.btureftemptextBox.Size = new System.Drawing.Size(68, 20);
			this.btureftemptextBox.TabIndex = 24;
			this.btureftemptextBox.TextChanged += new System.EventHandler(this.btureftemptextBox_TextChanged);
			this.btureftemptextBox.KeyPress += new KeyPressEventHandler(this.btudensitytextBox_KeyPress);
			//
			// btureftemplabel
			//
			this.btureftemplabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.btureftemplabel.AutoSize = true;
			this.btureftemplabel.Location = new System.Drawing.Point(14, 9);
			this.btureftemplabel.Name = "btureftemplabel";
			this.btureftemplabel.Size = new System.Drawing.Size(52, 14);
			this.btureftemplabel.TabIndex = 23;
			this.btureftemplabel.Text = "Ref Temp";
			//
			// btuperssurepanel
			//
			this.btuperssurepanel.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.btuperssurepanel.Controls.Add(this.btukpacheckBox);
			this.btuperssurepanel.Controls.Add(this.btubarcheckBox);
			this.btuperssurepanel.Controls.Add(this.btupsicheckBox);
			this.btuperssurepanel.Controls.Add(this.btupressuretextBox);
			this.btuperssurepanel.Controls.Add(this.btupressurelabel);
			this.btuperssurepanel.Location = new System.Drawing.Point(52, 116);
			this.btuperssurepanel.Name = "btuperssurepanel";
			this.btuperssurepanel.Size = new System.Drawing.Size(424, 34);
			this.btuperssurepanel.TabIndex = Max_RecordDataChart;
			//
			// btukpacheckBox
			//
			this.btukpacheckBox.AutoSize = true;
			this.btukpacheckBox.Location = new System.Drawing.Point(271, 7);
			this.btukpacheckBox.Name = "btukpacheckBox";
			this.btukpacheckBox.Size = new System.Drawing.Size(44, 18);
			this.btukpacheckBox.TabIndex = Max_RecordDataChart;
			this.btukpacheckBox.Text = "kPA";
			this.btukpacheckBox.UseVisualStyleBackColor = true;
			this.btukpacheckBox.CheckedChanged += new System.EventHandler(this.btukpacheckBox_CheckedChanged);
			//
			// btubarcheckBox
			//
			this.btubarcheckBox.AutoSize = true;
			this.btubarcheckBox.Location = new System.Drawing.Point(212, 7);
			this.btubarcheckBox.Name = "btubarcheckBox";
			this.btubarcheckBox.Size = new System.Drawing.Size(42, 18);
			this.btubarcheckBox.TabIndex = 24;
			this.btubarcheckBox.Text = "bar";
			this.btubarcheckBox.UseVisualStyleBackColor = true;
			this.btubarcheckBox.CheckedChanged += new System.EventHandler(this.btubarcheckBox_CheckedChanged);
			//
			// btupsicheckBox
			//
			this.btupsicheckBox.AutoSize = true;
		}

		#endregion
	}
}
