/*
 * Shows one recording as a draggable card and runs its whole life cycle. The Setup dialog edits a
 * RecordWidget. The Start and Stop buttons, or the once-a-second auto timer, open and close the
 * device link through the shared MainForm tables. SavePoints and ModbusSavePoints are public and
 * add Point rows to the active in-memory SavedDB, while savetimer_Tick and StopTheRecord swap in a
 * fresh buffer and append the filled one to the record file through SaveDB. The stop paths raise
 * m_StopSavePoints and then pump messages until m_SaveDataPoints falls, so no buffer is swapped
 * while a row is being built. CtlGlobalDateTime carries the device clock that starts wait on and
 * that grid-timed rows are stamped with.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Xml.XPath;



namespace Navigator6000
{
	/// <summary>
	/// One instance per recording. MainForm.m_RecordDataCharts holds the instances, and the
	/// handlers find their own slot by comparing m_recordWgt.m_DevicePath or m_index.
	/// </summary>
	public class RecordInfoCtl : System.Windows.Forms.UserControl
	{
		private System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

		private const byte ExcludeNum = 18;
		/// <summary>
		/// Number of channel columns per Point row. The save methods loop over channels 1 to 18,
		/// and the same 18 is the shift that places the status bits above the value bits in a row's
		/// ChannelsUsed mask.
		/// </summary>
		private const int Max_Channels = 18;
		private const int Max_Alarms = 5;

		/// <summary>
		/// Holds the recording's settings and live channel values. It is shown modally by Setup,
		/// and the Exit button disposes it and sets it to null.
		/// </summary>
		public RecordWidget m_recordWgt;
		string[] m_texts;
		/// <summary>
		/// Key compared with MainForm.m_RecordDataCharts[j].m_index when Exit looks for this
		/// control's slot. It stays -1 here.
		/// </summary>
		public int m_index;
		/// <summary>
		/// Drag state. It is set on mouse down over the info or button panel and cleared on mouse
		/// up; the two offsets hold the press point inside that panel.
		/// </summary>
		bool DragWidget;
		int WidgetMouseUp_X;
		int WidgetMouseUp_Y;
		/// <summary>
		/// Number of blocks SaveDB has written, shown in countlabel. The stop paths reset it
		/// through the chart slot that matches this device.
		/// </summary>
		public ulong m_activityCounter;
		/// <summary>
		/// ADOdb is the buffer new rows go into. ADOdb1 and ADOdb2 take turns being it, with the
		/// other one null between swaps, and ADOsave names the buffer being written to disk.
		/// </summary>
		public SavedDB ADOdb ;
		public SavedDB ADOdb1;
		public SavedDB ADOdb2;
		public SavedDB ADOsave;
		/// <summary>
		/// Block number stored in column 1 of every row. SaveDB increments it after each block, so
		/// points and alarms added later carry the number of the block they will be written in. As
		/// a ushort it wraps to 0 after 65535.
		/// </summary>
		public ushort dbID = 1;

		public DateTime m_PointDT;
		/// <summary>
		/// Time of the latest saved point. SaveDB stamps the block's Header, Config and Trailer
		/// rows with it.
		/// </summary>
		public DateTime m_HeadTrailerDT;
		/// <summary>
		/// Count of Point rows added since the last manual start, which resets it to 0.
		/// </summary>
		public int m_RecordPointIndex;
		/// <summary>
		/// Set true on each Modbus start. ModbusSavePoints then takes the first row's time from the
		/// PC clock and steps later rows by the record rate.
		/// </summary>
		public bool m_IsFirstRecordData;
		/// <summary>
		/// Set to ten years past the start while recording, and to the stop time once stopped.
		/// </summary>
		public DateTime StopBtnClickTime;
		/// <summary>
		/// Raised by the stop paths so that new SavePoints or ModbusSavePoints calls return false
		/// at once. It is cleared again when stopping ends.
		/// </summary>
		public bool m_StopSavePoints = false;
		/// <summary>
		/// Counts the save calls that got past the stop check, including calls that add no row.
		/// </summary>
		public int count = 0;
		/// <summary>
		/// Device clock behind CtlGlobalDateTime. It is reset to tick 0 (year 1) before a start, so
		/// the start wait can tell when a fresh time has been set.
		/// </summary>
		private DateTime m_GlobalDateTime;
		/// <summary>
		/// True while a save call is building a row. The stop button, savetimer_Tick and the auto
		/// stop pump messages until it is false before they touch the buffers.
		/// </summary>
		public bool m_SaveDataPoints = false;


		public System.Windows.Forms.Label iplabel;
		public System.Windows.Forms.TextBox iptextBox;
		public System.Windows.Forms.TextBox descriptiontextBox;
		public System.Windows.Forms.Label channelslabel;
		public System.Windows.Forms.Label recordlabel;
		public System.Windows.Forms.Label onofflabel;
		public System.Windows.Forms.Label startlabel;
		public System.Windows.Forms.Label stoplabel;
		private System.Windows.Forms.Panel btnpanel;
		public System.Windows.Forms.Button setupbtn;
		public System.Windows.Forms.Button deletebtn;
		public System.Windows.Forms.Button startbtn;
		public System.Windows.Forms.Button stopbtn;
		public System.Windows.Forms.Panel infopanel;
		public System.Windows.Forms.ComboBox channelscomboBox;
		public System.Windows.Forms.Label countlabel;
		public System.Windows.Forms.Label activitylabel;
		public System.Windows.Forms.Timer autoRecordtimer;
		public System.Windows.Forms.Timer savetimer;
		public System.Windows.Forms.Panel progressbarpanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Timer progressbartimer;
		/// <summary>
		/// Direction of the running light: true moves the red panel right, false moves it left.
		/// </summary>
		private bool Increasing = true;
		public System.Windows.Forms.DateTimePicker startdateTimePicker;
		public System.Windows.Forms.DateTimePicker stopdateTimePicker;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The 13 light panels, from panel1 at the left to panel13 at the right, in the order
		/// progressbartimer_Tick steps through them. Exit empties the list.
		/// </summary>
		ArrayList panles = new ArrayList();

		public RecordInfoCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Created before the Load handler runs, which copies its description, path and
			// channels into the card.
			m_recordWgt = new RecordWidget();
			m_texts = new string[] {"Record Manual", "Record Arm", "Record On", "Record Off"};
			m_index = -1;
			DragWidget = false;
			WidgetMouseUp_X = 0;
			WidgetMouseUp_Y = 0;
			m_activityCounter = 0;
			ADOdb1 = new SavedDB();
			ADOdb2 = null;
			// Only the first buffer exists at first. ADOdb2 stays null until the first
			// savetimer_Tick or StopTheRecord swap creates it.
			ADOdb1.Create();
			ADOdb = ADOdb1;
			m_RecordPointIndex = 0;
			m_IsFirstRecordData = true;

			dbID = 1;
			m_SaveDataPoints = false;

			// The panels are listed after InitializeComponent has created them; earlier, the
			// fields are still null.
			panles.Add(panel1);
			panles.Add(panel2);
			panles.Add(panel3);
			panles.Add(panel4);
			panles.Add(panel5);
			panles.Add(panel6);
			panles.Add(panel7);
			panles.Add(panel8);
			panles.Add(panel9);
			panles.Add(panel10);
			panles.Add(panel11);
			panles.Add(panel12);
			panles.Add(panel13);

			// Tick 0 falls in year 1, which the start wait treats as not yet synchronized.
			m_GlobalDateTime = new DateTime(0);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.iplabel = new System.Windows.Forms.Label();
			this.iptextBox = new System.Windows.Forms.TextBox();
			this.descriptiontextBox = new System.Windows.Forms.TextBox();
			this.channelslabel = new System.Windows.Forms.Label();
			this.recordlabel = new System.Windows.Forms.Label();
			this.onofflabel = new System.Windows.Forms.Label();
			this.startlabel = new System.Windows.Forms.Label();
			this.stoplabel = new System.Windows.Forms.Label();
			this.btnpanel = new System.Windows.Forms.Panel();
			this.stopbtn = new System.Windows.Forms.Button();
			this.startbtn = new System.Windows.Forms.Button();
			this.deletebtn = new System.Windows.Forms.Button();
			this.setupbtn = new System.Windows.Forms.Button();
			this.infopanel = new System.Windows.Forms.Panel();
			this.stopdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.startdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.progressbarpanel = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.countlabel = new System.Windows.Forms.Label();
			this.activitylabel = new System.Windows.Forms.Label();
			this.channelscomboBox = new System.Windows.Forms.ComboBox();
			this.autoRecordtimer = new System.Windows.Forms.Timer(this.components);
			this.savetimer = new System.Windows.Forms.Timer(this.components);
			this.progressbartimer = new System.Windows.Forms.Timer(this.components);
			this.btnpanel.SuspendLayout();
			this.infopanel.SuspendLayout();
			this.progressbarpanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// iplabel
			// 
			this.iplabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.iplabel.Location = new System.Drawing.Point(2, 30);
			this.iplabel.Name = "iplabel";
			this.iplabel.Size = new System.Drawing.Size(32, 23);
			this.iplabel.TabIndex = 0;
			this.iplabel.Text = "IP:";
			// 
			// iptextBox
			// 
			this.iptextBox.BackColor = System.Drawing.Color.PaleGreen;
			this.iptextBox.Location = new System.Drawing.Point(48, 30);
			this.iptextBox.Name = "iptextBox";
			this.iptextBox.ReadOnly = true;
			this.iptextBox.Size = new System.Drawing.Size(134, 20);
			this.iptextBox.TabIndex = 2;
			// 
			// descriptiontextBox
			// 
			this.descriptiontextBox.BackColor = System.Drawing.Color.PaleGreen;
			this.descriptiontextBox.Location = new System.Drawing.Point(2, 2);
			this.descriptiontextBox.Name = "descriptiontextBox";
			this.descriptiontextBox.ReadOnly = true;
			this.descriptiontextBox.Size = new System.Drawing.Size(180, 20);
			this.descriptiontextBox.TabIndex = 1;
			// 
			// channelslabel
			// 
			this.channelslabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.channelslabel.Location = new System.Drawing.Point(2, 55);
			this.channelslabel.Name = "channelslabel";
			this.channelslabel.Size = new System.Drawing.Size(120, 23);
			this.channelslabel.TabIndex = 3;
			this.channelslabel.Text = "Channels Recording:";
			// 
			// recordlabel
			// 
			this.recordlabel.BackColor = System.Drawing.SystemColors.Info;
			this.recordlabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.recordlabel.Location = new System.Drawing.Point(2, 80);
			this.recordlabel.Name = "recordlabel";
			this.recordlabel.Size = new System.Drawing.Size(94, 23);
			this.recordlabel.TabIndex = 5;
			this.recordlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// onofflabel
			// 
			this.onofflabel.BackColor = System.Drawing.Color.Lavender;
			this.onofflabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.onofflabel.Location = new System.Drawing.Point(106, 80);
			this.onofflabel.Name = "onofflabel";
			this.onofflabel.Size = new System.Drawing.Size(72, 23);
			this.onofflabel.TabIndex = 6;
			this.onofflabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// startlabel
			// 
			this.startlabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.startlabel.Location = new System.Drawing.Point(2, 105);
			this.startlabel.Name = "startlabel";
			this.startlabel.Size = new System.Drawing.Size(46, 23);
			this.startlabel.TabIndex = 7;
			this.startlabel.Text = "Start:";
			// 
			// stoplabel
			// 
			this.stoplabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.stoplabel.Location = new System.Drawing.Point(2, 130);
			this.stoplabel.Name = "stoplabel";
			this.stoplabel.Size = new System.Drawing.Size(46, 23);
			this.stoplabel.TabIndex = 9;
			this.stoplabel.Text = "Stop:";
			// 
			// btnpanel
			// 
			this.btnpanel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.btnpanel.Controls.Add(this.stopbtn);
			this.btnpanel.Controls.Add(this.startbtn);
			this.btnpanel.Controls.Add(this.deletebtn);
			this.btnpanel.Controls.Add(this.setupbtn);
			this.btnpanel.Location = new System.Drawing.Point(0, 194);
			this.btnpanel.Name = "btnpanel";
			this.btnpanel.Size = new System.Drawing.Size(184, 56);
			this.btnpanel.TabIndex = 11;
			this.btnpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.infopanel_MouseMove);
			this.btnpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.infopanel_MouseDown);
			this.btnpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.infopanel_MouseUp);
			// 
			// stopbtn
			// 
			this.stopbtn.BackColor = System.Drawing.SystemColors.Control;
			this.stopbtn.Cursor = System.Windows.Forms.Cursors.Default;
			this.stopbtn.Location = new System.Drawing.Point(88, 28);
			this.stopbtn.Name = "stopbtn";
			this.stopbtn.Size = new System.Drawing.Size(90, 24);
			this.stopbtn.TabIndex = 9;
			this.stopbtn.Text = "Stop Record";
			this.stopbtn.UseVisualStyleBackColor = false;
			this.stopbtn.Click += new System.EventHandler(this.stopbtn_Click);
			// 
			// startbtn
			// 
			this.startbtn.BackColor = System.Drawing.SystemColors.Control;
			this.startbtn.Cursor = System.Windows.Forms.Cursors.Default;
			this.startbtn.Location = new System.Drawing.Point(88, 2);
			this.startbtn.Name = "startbtn";
			this.startbtn.Size = new System.Drawing.Size(90, 24);
			this.startbtn.TabIndex = 7;
			this.startbtn.Text = "Start Record";
			this.startbtn.UseVisualStyleBackColor = false;
			this.startbtn.Click += new System.EventHandler(this.startbtn_Click);
			// 
			// deletebtn
			// 
			this.deletebtn.BackColor = System.Drawing.SystemColors.Control;
			this.deletebtn.Cursor = System.Windows.Forms.Cursors.Default;
			this.deletebtn.Location = new System.Drawing.Point(2, 28);
			this.deletebtn.Name = "deletebtn";
			this.deletebtn.Size = new System.Drawing.Size(80, 24);
			this.deletebtn.TabIndex = 8;
			this.deletebtn.Text = "Exit";
			this.deletebtn.UseVisualStyleBackColor = false;
			this.deletebtn.Click += new System.EventHandler(this.deletebtn_Click);
			// 
			// setupbtn
			// 
			this.setupbtn.BackColor = System.Drawing.SystemColors.Control;
			this.setupbtn.Cursor = System.Windows.Forms.Cursors.Default;
			this.setupbtn.Location = new System.Drawing.Point(2, 2);
			this.setupbtn.Name = "setupbtn";
			this.setupbtn.Size = new System.Drawing.Size(80, 24);
			this.setupbtn.TabIndex = 6;
			this.setupbtn.Text = "Setup";
			this.setupbtn.UseVisualStyleBackColor = false;
			this.setupbtn.Click += new System.EventHandler(this.setupbtn_Click);
			// 
			// infopanel
			// 
			this.infopanel.Controls.Add(this.stopdateTimePicker);
			this.infopanel.Controls.Add(this.startdateTimePicker);
			this.infopanel.Controls.Add(this.progressbarpanel);
			this.infopanel.Controls.Add(this.countlabel);
			this.infopanel.Controls.Add(this.activitylabel);
			this.infopanel.Controls.Add(this.channelscomboBox);
			this.infopanel.Controls.Add(this.descriptiontextBox);
			this.infopanel.Controls.Add(this.iptextBox);
			this.infopanel.Controls.Add(this.iplabel);
			this.infopanel.Controls.Add(this.channelslabel);
			this.infopanel.Controls.Add(this.onofflabel);
			this.infopanel.Controls.Add(this.recordlabel);
			this.infopanel.Controls.Add(this.startlabel);
			this.infopanel.Controls.Add(this.stoplabel);
			this.infopanel.Controls.Add(this.btnpanel);
			this.infopanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.infopanel.Location = new System.Drawing.Point(0, 0);
			this.infopanel.Name = "infopanel";
			this.infopanel.Size = new System.Drawing.Size(184, 250);
			this.infopanel.TabIndex = 12;
			this.infopanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.infopanel_MouseMove);
			this.infopanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.infopanel_MouseDown);
			this.infopanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.infopanel_MouseUp);
			// 
			// stopdateTimePicker
			// 
			this.stopdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
			this.stopdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.stopdateTimePicker.Location = new System.Drawing.Point(48, 128);
			this.stopdateTimePicker.Name = "stopdateTimePicker";
			this.stopdateTimePicker.ShowUpDown = true;
			this.stopdateTimePicker.Size = new System.Drawing.Size(136, 20);
			this.stopdateTimePicker.TabIndex = 16;
			this.stopdateTimePicker.ValueChanged += new System.EventHandler(this.stopdateTimePicker_ValueChanged);
			// 
			// startdateTimePicker
			// 
			this.startdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
			this.startdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startdateTimePicker.Location = new System.Drawing.Point(48, 104);
			this.startdateTimePicker.Name = "startdateTimePicker";
			this.startdateTimePicker.ShowUpDown = true;
			this.startdateTimePicker.Size = new System.Drawing.Size(136, 20);
			this.startdateTimePicker.TabIndex = 15;
			this.startdateTimePicker.ValueChanged += new System.EventHandler(this.startdateTimePicker_ValueChanged);
			// 
			// progressbarpanel
			// 
			this.progressbarpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.progressbarpanel.Controls.Add(this.panel13);
			this.progressbarpanel.Controls.Add(this.panel12);
			this.progressbarpanel.Controls.Add(this.panel11);
			this.progressbarpanel.Controls.Add(this.panel10);
			this.progressbarpanel.Controls.Add(this.panel9);
			this.progressbarpanel.Controls.Add(this.panel8);
			this.progressbarpanel.Controls.Add(this.panel7);
			this.progressbarpanel.Controls.Add(this.panel6);
			this.progressbarpanel.Controls.Add(this.panel5);
			this.progressbarpanel.Controls.Add(this.panel4);
			this.progressbarpanel.Controls.Add(this.panel3);
			this.progressbarpanel.Controls.Add(this.panel2);
			this.progressbarpanel.Controls.Add(this.panel1);
			this.progressbarpanel.Location = new System.Drawing.Point(0, 176);
			this.progressbarpanel.Name = "progressbarpanel";
			this.progressbarpanel.Size = new System.Drawing.Size(184, 16);
			this.progressbarpanel.TabIndex = 14;
			// 
			// panel13
			// 
			this.panel13.BackColor = System.Drawing.Color.Black;
			this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel13.Location = new System.Drawing.Point(170, 2);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(8, 8);
			this.panel13.TabIndex = 26;
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.Black;
			this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel12.Location = new System.Drawing.Point(158, 2);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(8, 8);
			this.panel12.TabIndex = 25;
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.Black;
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Location = new System.Drawing.Point(144, 2);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(8, 8);
			this.panel11.TabIndex = 24;
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.Black;
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Location = new System.Drawing.Point(130, 2);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(8, 8);
			this.panel10.TabIndex = 23;
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.Black;
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Location = new System.Drawing.Point(116, 2);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(8, 8);
			this.panel9.TabIndex = 22;
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.Black;
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Location = new System.Drawing.Point(102, 2);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(8, 8);
			this.panel8.TabIndex = 21;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.Black;
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Location = new System.Drawing.Point(88, 2);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(8, 8);
			this.panel7.TabIndex = 20;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Black;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Location = new System.Drawing.Point(74, 2);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(8, 8);
			this.panel6.TabIndex = 19;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Black;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Location = new System.Drawing.Point(60, 2);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(8, 8);
			this.panel5.TabIndex = 18;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Black;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Location = new System.Drawing.Point(46, 2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(8, 8);
			this.panel4.TabIndex = 17;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Black;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Location = new System.Drawing.Point(32, 2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(8, 8);
			this.panel3.TabIndex = 16;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Black;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(18, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(8, 8);
			this.panel2.TabIndex = 15;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Red;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(4, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(8, 8);
			this.panel1.TabIndex = 1;
			// 
			// countlabel
			// 
			this.countlabel.Location = new System.Drawing.Point(72, 155);
			this.countlabel.Name = "countlabel";
			this.countlabel.Size = new System.Drawing.Size(104, 18);
			this.countlabel.TabIndex = 13;
			this.countlabel.Text = "0";
			// 
			// activitylabel
			// 
			this.activitylabel.Location = new System.Drawing.Point(2, 155);
			this.activitylabel.Name = "activitylabel";
			this.activitylabel.Size = new System.Drawing.Size(62, 18);
			this.activitylabel.TabIndex = 12;
			this.activitylabel.Text = "Activity:";
			// 
			// channelscomboBox
			// 
			this.channelscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.channelscomboBox.Location = new System.Drawing.Point(120, 55);
			this.channelscomboBox.Name = "channelscomboBox";
			this.channelscomboBox.Size = new System.Drawing.Size(62, 21);
			this.channelscomboBox.TabIndex = 3;
			// 
			// autoRecordtimer
			// 
			this.autoRecordtimer.Interval = 1000;
			this.autoRecordtimer.Tick += new System.EventHandler(this.autoRecordtimer_Tick);
			// 
			// savetimer
			// 
			this.savetimer.Interval = 10;
			this.savetimer.Tick += new System.EventHandler(this.savetimer_Tick);
			// 
			// progressbartimer
			// 
			this.progressbartimer.Interval = 1000;
			this.progressbartimer.Tick += new System.EventHandler(this.progressbartimer_Tick);
			// 
			// RecordInfoCtl
			// 
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.Controls.Add(this.infopanel);
			this.Name = "RecordInfoCtl";
			this.Size = new System.Drawing.Size(184, 250);
			this.Load += new System.EventHandler(this.RecordInfoCtl_Load);
			this.btnpanel.ResumeLayout(false);
			this.infopanel.ResumeLayout(false);
			this.infopanel.PerformLayout();
			this.progressbarpanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Device clock for this recording. SavePoints and DbAlarm stamp rows with it, SavePoints
		/// compares it with PrevRecordTime, and the NORDY starts wait until its year is past 2005.
		/// </summary>
		public DateTime CtlGlobalDateTime
		{
			get 
			{
				return m_GlobalDateTime;
			}
			set 
			{
				m_GlobalDateTime = value;
			}
		}


		/// <summary>
		/// Copies the widget's settings into the card once the control loads. Exceptions are
		/// swallowed, so a failure leaves the remaining fields at their designer values.
		/// </summary>
		private void RecordInfoCtl_Load(object sender, System.EventArgs e)
		{
			try
			{
				descriptiontextBox.Text = m_recordWgt.m_DeviceDescription;
				iptextBox.Text = m_recordWgt.m_DevicePath;
			
				// The combo box lists the channel strings as stored in m_RecordChannels and
				// selects the first one when there is any.
				for(int i=0; i<m_recordWgt.m_RecordChannels.Count; i++)
				{
					channelscomboBox.Items.Add(m_recordWgt.m_RecordChannels[i]);
				}
				if(channelscomboBox.Items.Count > 0)
				{
					channelscomboBox.SelectedIndex = 0;
				}

				// Both mode checks run in turn, so if both flags were set, the auto layout,
				// checked second, wins.
				if(m_recordWgt.m_ManualStart == true)
				{
					recordlabel.Text = m_texts[0];
					startlabel.Enabled = false;
					startdateTimePicker.Enabled = false;
					stopdateTimePicker.Enabled = false;
					stoplabel.Enabled = false;
					startbtn.Enabled = true;
					stopbtn.Enabled = true;
				}
				if(m_recordWgt.m_AutoStart == true)
				{
					recordlabel.Text = m_texts[1];
					startlabel.Enabled = true;
					startdateTimePicker.Enabled = true;
					stopdateTimePicker.Enabled = true;
					stoplabel.Enabled = true;
					startbtn.Enabled = false;

					// In auto mode Stop is enabled only while CtlGlobalDateTime lies in [start,
					// stop). A start later than the clock disables it, and so does a stop at or
					// before the clock.
					if(m_recordWgt.RecordStartTime > CtlGlobalDateTime)
					{
						stopbtn.Enabled = false;
					}
					else if(m_recordWgt.RecordStopTime > CtlGlobalDateTime)
					{
						stopbtn.Enabled = true;
					}
					else
					{
						stopbtn.Enabled = false;
					}

				}

				if(m_recordWgt.m_RecordOn)
				{
					onofflabel.Text = m_texts[2];
					onofflabel.BackColor = Color.Red;
				}
				else
				{
					onofflabel.Text = m_texts[3];
					onofflabel.BackColor = Color.Lavender;
				}

				// Auto mode shows the saved window; otherwise the pickers get now and now plus ten
				// days. When a value actually changes, ValueChanged fires, and in auto mode it
				// copies the start back into the widget and arms autoRecordtimer if channels
				// exist.
				if(m_recordWgt.m_AutoStart)
				{
					startdateTimePicker.Value = m_recordWgt.m_RecordStartTime;
					stopdateTimePicker.Value  = m_recordWgt.m_RecordStopTime;
				}
				else
				{
					startdateTimePicker.Value = System.DateTime.Now;
					stopdateTimePicker.Value = System.DateTime.Now.AddDays(10);
				}


			}
			catch
			{
			}
			
		}
		/// <summary>
		/// Opens the settings dialog and, on OK, rebuilds the card and the OPC tag list from the
		/// new settings. A user whose active password entry has level 0 is refused first.
		/// </summary>
		private void setupbtn_Click(object sender, System.EventArgs e)
		{
			// The check applies only when a user index of 0 or more is set and that entry is
			// active. Otherwise setup opens for anyone.
			if(MainForm.m_userIndex >= 0)
			{
				if(((S_Password)MainForm.PasswordList[MainForm.m_userIndex]).Active == true)
				{
					if(((S_Password)MainForm.PasswordList[MainForm.m_userIndex]).Level == 0)
					{
						string msg = "No Access";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show("User access is denied. Only Adminstrator and Manager have access.", msg, 
							buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1); 
						return; 
					}
				}
			}

			try
			{
				m_recordWgt.RecordWidgetLanguageChange();

				if(m_recordWgt.ShowDialog() == DialogResult.OK)
				{
					descriptiontextBox.Text = m_recordWgt.m_DeviceDescription;
					// The list is cleared before refilling, so repeated setups don't duplicate
					// entries.
					channelscomboBox.Items.Clear();
					for(int i=0; i<m_recordWgt.m_RecordChannels.Count; i++)
					{
						channelscomboBox.Items.Add(m_recordWgt.m_RecordChannels[i]);
					}
					if(channelscomboBox.Items.Count > 0)
					{
						channelscomboBox.SelectedIndex = 0;
					}

					if(m_recordWgt.m_ManualStart == true)
					{
						recordlabel.Text = m_texts[0];
						startlabel.Enabled = false;
						startdateTimePicker.Enabled = false;
						stopdateTimePicker.Enabled = false;
						stoplabel.Enabled = false;
						startbtn.Enabled = true;
						stopbtn.Enabled = true;
						// Manual mode turns the auto timer off. The auto branch below turns it on
						// only when at least one channel is selected.
						autoRecordtimer.Enabled = false;
					}
					if(m_recordWgt.m_AutoStart == true)
					{
						recordlabel.Text = m_texts[1];
						startlabel.Enabled = true;
						startdateTimePicker.Enabled = true;
						stopdateTimePicker.Enabled = true;
						stoplabel.Enabled = true;
						startbtn.Enabled = false;

						if(m_recordWgt.RecordStartTime > CtlGlobalDateTime)
						{
							stopbtn.Enabled = false;
						}
						else if(m_recordWgt.RecordStopTime <= CtlGlobalDateTime)
						{
							stopbtn.Enabled = false;
						}
						else
						{
							stopbtn.Enabled = true;
						}
						
						if(m_recordWgt.m_RecordChannels.Count > 0)
						{
							autoRecordtimer.Enabled = true;
						}
						
						StopBtnClickTime = m_recordWgt.RecordStartTime.AddYears(10);
						
					}

					if(m_recordWgt.m_RecordOn)
					{
						onofflabel.Text = m_texts[2];
						onofflabel.BackColor = Color.Red;
					}
					else
					{
						onofflabel.Text = m_texts[3];
						onofflabel.BackColor = Color.Lavender;
					}

					if(m_recordWgt.m_AutoStart)
					{
						startdateTimePicker.Value = m_recordWgt.m_RecordStartTime;
						stopdateTimePicker.Value  = m_recordWgt.m_RecordStopTime;
					}
					else
					{
						startdateTimePicker.Value = System.DateTime.Now;
						stopdateTimePicker.Value = System.DateTime.Now.AddDays(10);
					}
					// Rebuilds the OPC tags for the new channel list on every OK, whatever client
					// type is in use.
					ReAddOPCItem();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Starts a recording by hand. It checks the channels, opens the device link for the client
		/// type in MainForm.m_ClientUsed, waits for the clock where needed, then switches the card
		/// to its recording state and logs it. Exceptions are swallowed and only the cursor is
		/// restored.
		/// </summary>
		private void startbtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no channels there is nothing to record. The button stays enabled and
				// nothing else changes.
				if(m_recordWgt.m_RecordChannels.Count == 0)
				{
					MessageBox.Show("No channel is selected. Can not start record.");
					return;
				}
				this.Cursor = Cursors.WaitCursor;
				startbtn.Enabled = false;

				// Clearing the clock to year 1 lets the NORDY wait below notice a new time. On the
				// MODBUS path, where nothing here waits for the clock, PrevRecordTime can receive
				// this year-1 value, which makes the first save call set the timing origin.
				m_GlobalDateTime = new DateTime(0);
				if(MainForm.m_ClientUsed == "NORDY")
				{
					// NORDY: the tags are rebuilt, then every chart slot on this device gets its
					// server reinitialised with the retry count cleared. The scan stops at the
					// first empty slot. A failed InitServer aborts the start and leaves Start
					// disabled.
					ReAddOPCItem();
					int j=0;
					for(; j<MainForm.m_RecordDataCharts.Length; j++)
					{
						if(MainForm.m_RecordDataCharts[j] != null)
						{
							if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
							{
								MainForm.m_RecordOpcServers[j].ConnectionRetryCount = 0;
								if(MainForm.InitServer(MainForm.m_RecordOpcServers, j, true, false) == false)
								{
									this.Cursor = Cursors.Default;
									return;
								}

								MainForm.m_RecordDataCharts[j].m_activityCounter = 0;
								countlabel.Text = "0";
							}
						}
						else
						{
							break;
						}
					}
					// Waits, pumping messages, until CtlGlobalDateTime shows a year after 2005.
					// The limit is UpdateRate of server slot j plus 30, taken as seconds. On
					// timeout the stop handler runs, and it does nothing more while m_RecordOn is
					// false.
					DateTime Now = System.DateTime.Now;
					DateTime LimitTime = Now.AddSeconds(MainForm.m_RecordOpcServers[j].UpdateRate + (double)30);

					while (true)
					{
						System.Windows.Forms.Application.DoEvents();
						DateTime dt = CtlGlobalDateTime;
						if(dt.Year > 2005)
						{
							break;
						}

						Now = System.DateTime.Now;
						if(Now > LimitTime)
						{
							MessageBox.Show("Synchronizing time failed. Record will not start.");
							stopbtn_Click(stopbtn, e);
							return;
						}
					}
				}
				else if(MainForm.m_ClientUsed == "MODBUS")
				{
					// MODBUS: reads the device clock and sleeps the returned 1 to 1000 ms, so the
					// start falls on the device's next whole second. A result of -1 (no clock
					// read) skips the sleep.
					int syncTime = GetSyncTimeForDeviceAndPC();
					if(syncTime != -1)
					{
						System.Threading.Thread.Sleep(syncTime);
					}

					// For each chart slot on this device, the matching Modbus server gets the
					// device time and record rate. It is initialised in device-manager or record
					// mode if nothing runs on it yet, and the record bit is ORed into RunningType;
					// the stop paths clear only that bit.
					int j=0;
					for(; j<MainForm.m_RecordDataCharts.Length; j++)
					{
						if(MainForm.m_RecordDataCharts[j] != null)
						{
							if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
							{
								for(int k=0; k<MainForm.m_ModbusDeviceMgrServer.Length; k++)
								{
									if(MainForm.m_ModbusDeviceMgrServer[k].IP == MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath)
									{
										MainForm.m_ModbusDeviceMgrServer[k].DeviceTime = m_GlobalDateTime;
										MainForm.m_ModbusDeviceMgrServer[k].UpdateRate =MainForm.m_RecordDataCharts[j].m_recordWgt.m_RecordRate;
										if(MainForm.m_ModbusDeviceMgrServer[k].RunningType == 0) // modbus is not running
										{
											if(MainForm.m_ModbusDeviceMgrServer[k].IsDeviceManager)
											{
												MainForm.m_ModbusDeviceMgrServer[k].myModbus.ModbusInit(MainForm.m_ModbusDeviceMgrServer[k], k, MainForm.ModbusForDeviceManager);
											}
											else
											{
												MainForm.m_ModbusDeviceMgrServer[k].myModbus.ModbusInit(MainForm.m_ModbusDeviceMgrServer[k], k, MainForm.ModbusForRecord);
											}
										}
										MainForm.m_ModbusDeviceMgrServer[k].RunningType = (byte)(MainForm.m_ModbusDeviceMgrServer[k].RunningType|MainForm.ModbusRunningRecord);
										break;
									}
								}
				
								countlabel.Text = "0";
							}
						}
						else
						{
							// Unlike the NORDY scan, empty slots are skipped rather than ending
							// the loop.
							continue;
						}
					}
				}
				// Setting Value throws when the time falls outside the picker's MinDate..MaxDate,
				// so it is guarded. In auto mode the change is also copied into m_RecordStartTime,
				// which the next line overwrites.
				try
				{
					startdateTimePicker.Value = System.DateTime.Now;
				}
				catch
				{}

				// The start time and the sampling grid origin both come from the device clock.
				// SavePoints steps PrevRecordTime forward from here by m_RecordRate.
				m_recordWgt.m_RecordStartTime = CtlGlobalDateTime;
				m_recordWgt.PrevRecordTime = CtlGlobalDateTime;
				StopBtnClickTime = System.DateTime.Now.AddYears(10);

				onofflabel.Text = m_texts[2];
				onofflabel.BackColor = Color.Red;
				stopbtn.Enabled = true;
				startdateTimePicker.Enabled = false;
				stopdateTimePicker.Enabled = false;
				setupbtn.Enabled = false;
				progressbartimer.Enabled = true;
				m_RecordPointIndex = 0;
				// Auto mode keeps the once-a-second timer running so it can stop the recording at
				// the stop time.
				if(m_recordWgt.m_AutoStart)
				{
					if(m_recordWgt.m_RecordChannels.Count > 0)
					{
						autoRecordtimer.Enabled = true;
					}
				}
				
				string str = m_recordWgt.m_DevicePath + " Record On"; 

				WriteToLogFile(str);
	

				// m_RecordOn is set last, and the save methods add no rows until it is true.
				m_recordWgt.m_RecordOn = true;

				if(MainForm.m_ClientUsed == "MODBUS")
				{
					// A fresh start makes ModbusSavePoints take its timestamps from the PC clock
					// again.
					m_IsFirstRecordData = true;
					MainForm.ModeBusRecordTimer.Enabled = true;
				}

			}
			catch
			{
			}
			this.Cursor = Cursors.Default;
		}


		
		/// <summary>
		/// Stops a running recording. It blocks new save calls, waits out any call in flight,
		/// flushes the buffer to the record file, closes the device link and restores the idle
		/// layout. m_StopSavePoints and the cursor are reset even when an exception cuts the work
		/// short.
		/// </summary>
		private void stopbtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int j=0;
				if(m_recordWgt.m_RecordOn == false)
				{
					return;
				}
				m_StopSavePoints = true;
				// The stop time is set before the flush, so StopBtnClickTime and the stop picker
				// show the same value.
				m_recordWgt.m_RecordStopTime = System.DateTime.Now;
				// Pumps messages until a save call that began before the flag was raised has
				// finished, so StopTheRecord doesn't swap buffers while a row is being built.
				while(m_SaveDataPoints)
				{
					Application.DoEvents();
				}
				this.Cursor = Cursors.Hand;

				StopTheRecord();
				StopBtnClickTime = m_recordWgt.m_RecordStopTime;

				stopdateTimePicker.Value = m_recordWgt.m_RecordStopTime;

				// NORDY: disconnects the OPC client of the first chart slot on this device and
				// stops the save timer.
				if(MainForm.m_ClientUsed == "NORDY")
				{
					j=0;
					for(; j<MainForm.m_RecordDataCharts.Length; j++)
					{
						if(MainForm.m_RecordDataCharts[j] != null)
						{
							if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
							{
								MainForm.m_RecordOpcServers[j].m_MyClient[0]._Disconnect(MainForm.m_RecordOpcServers, j, true, false);

								savetimer.Enabled = false;
								break;
							}
						}
					}
				}
				else if(MainForm.m_ClientUsed == "MODBUS")
				{
					// MODBUS: stops the shared record timer. Receiving is stopped only when
					// neither the device-manager bit nor the real-time-view bit is set in
					// RunningType; otherwise the link stays up for those users. A 100 ms pause
					// follows the stop, then the record bit is cleared.
					MainForm.ModeBusRecordTimer.Enabled = false;
					j=0;
					for(; j<MainForm.m_RecordDataCharts.Length; j++)
					{
						if(MainForm.m_RecordDataCharts[j] != null)
						{
							if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
							{
								int k;
								for(k=0; k<MainForm.m_ModbusDeviceMgrServer.Length; k++)
								{
									if(MainForm.m_ModbusDeviceMgrServer[k].IP == m_recordWgt.m_DevicePath)
									{
										if(((MainForm.m_ModbusDeviceMgrServer[k].RunningType&MainForm.ModbusRunningDeviceManager) != MainForm.ModbusRunningDeviceManager)
											&& ((MainForm.m_ModbusDeviceMgrServer[k].RunningType&MainForm.ModbusRunningRealTimeView) != MainForm.ModbusRunningRealTimeView))
										{
											MainForm.m_ModbusDeviceMgrServer[k].myModbus.Modbus_ReceiveStop();
											System.Threading.Thread.Sleep(100);
										}
										break;
									}
								}

								savetimer.Enabled = false;
							
								MainForm.m_ModbusDeviceMgrServer[k].RunningType = (byte)(MainForm.m_ModbusDeviceMgrServer[k].RunningType&(~MainForm.ModbusRunningRecord));

								break;
							}
						}
					}
				}
				// Resets the activity counter through the slot j found in the scan above.
				MainForm.m_RecordDataCharts[j].m_activityCounter = 0;
				m_recordWgt.m_RecordOn = false;
				onofflabel.Text = m_texts[3];
				onofflabel.BackColor = Color.Lavender;
				startbtn.Enabled = true;
				stopbtn.Enabled = false;
				setupbtn.Enabled = true;
				progressbartimer.Enabled = false;
				if(m_recordWgt.m_AutoStart)
				{
					autoRecordtimer.Enabled = false;
				}

				m_recordWgt.ResetConfigHistory();

				string str = m_recordWgt.m_DevicePath + " Record Off"; 

				WriteToLogFile(str);
				startdateTimePicker.Enabled = true;
				stopdateTimePicker.Enabled = true;
			}
			catch{}
			m_StopSavePoints = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Removes this recording. It finds its chart slot, disposes the widget, control and
		/// timers, clears the slot, and releases the device's server entry unless another chart
		/// still uses the same path. Exceptions are swallowed.
		/// </summary>
		private void deletebtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int j=0;
				string ip = "";
				bool reset = false;
				// j ends on the slot whose m_index matches this control, and ip is that slot's
				// device path.
				for(j=0; j<MainForm.m_RecordDataCharts.Length; j++)
				{
					if(MainForm.m_RecordDataCharts[j] != null)
					{
						if(MainForm.m_RecordDataCharts[j].m_index == m_index)
						{
							ip = MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath;
							break;
						}

					}
				}

				// reset becomes true when any other slot uses the same path; in that case the
				// server entry is left alone.
				for(int i=0; i<MainForm.m_RecordDataCharts.Length; i++)
				{
					if(MainForm.m_RecordDataCharts[i] != null)
					{
						if(i != j)
						{
							if(MainForm.m_RecordDataCharts[i].m_recordWgt.m_DevicePath == ip)
							{
								reset = true;
								break;
							}
						}

					}


				}

				// The widget is disposed before the slot's control is removed and disposed. From
				// here on m_recordWgt is null.
				m_recordWgt.Dispose();
				m_recordWgt = null;

				((Panel)(this.Parent)).Controls.Remove(MainForm.m_RecordDataCharts[j]);
				MainForm.m_RecordDataCharts[j].Dispose();
				MainForm.m_RecordDataCharts[j] = null;

				autoRecordtimer.Enabled = false;
				autoRecordtimer.Dispose();
				autoRecordtimer = null;
	
				savetimer.Dispose();
				savetimer = null;

				progressbartimer.Dispose();
				progressbartimer = null;

				panles.Clear();

				if(MainForm.m_ClientUsed == "NORDY")
				{
					if(reset == false)
					{
						// Marks the server for this path free with ServerID 0xff and blanks all
						// its items, including child items.
						for(int i=0; i<MainForm.m_RecordOpcServers.Length; i++)
						{
							if(MainForm.m_RecordOpcServers[i].Path == ip)
							{
								MainForm.m_RecordOpcServers[i].ServerID = 0xff;
								MainForm.m_RecordOpcServers[i].ItemsHT.Clear();
								for(int k=0; k<MainForm.m_RecordOpcServers[i].OpcItem.Length; k++)
								{
									MainForm.m_RecordOpcServers[i].OpcItem[k].Enabled = false;
									MainForm.m_RecordOpcServers[i].OpcItem[k].TagName = "";
									MainForm.m_RecordOpcServers[i].OpcItem[k].Alliance = "";
									MainForm.m_RecordOpcServers[i].OpcItem[k].Value = null;
									MainForm.m_RecordOpcServers[i].OpcItem[k].vt = 0xffff;

									if(MainForm.m_RecordOpcServers[i].OpcItem[k].ChildrenItems.Count >0)
										MainForm.m_RecordOpcServers[i].OpcItem[k].ChildrenItems.Clear();
								}
								break;
							}
						}
						// Compacts the table so that used entries come first. Each free slot is
						// swapped with the next used entry, which takes the free slot's index as
						// its ServerID. For IDs [0, ff, 2, ff], slot 1 swaps with slot 2 to give
						// [0, 1, ff, ff]; at slot 2 the scan finds no used entry and stops.
						for(int i=0; i<MainForm.m_RecordOpcServers.Length-1; i++)
						{
							if(MainForm.m_RecordOpcServers[i].ServerID == 0xff)
							{
								if(MainForm.m_RecordOpcServers[i+1].ServerID != 0xff)
								{
									MainForm.m_RecordOpcServers[i+1].ServerID = (byte)i;
									// m_TempOPCServer is the swap temporary, so after a swap it
									// still refers to the freed entry.
									MainForm.m_TempOPCServer = MainForm.m_RecordOpcServers[i];
									MainForm.m_RecordOpcServers[i] = MainForm.m_RecordOpcServers[i+1];

									MainForm.m_RecordOpcServers[i+1] = MainForm.m_TempOPCServer;
								}
								else
								{
									// When the next entry is also free, the search goes further.
									// Finding none means the rest of the table is free and the
									// compaction ends.
									int k;
									for(k=i+1; k<MainForm.m_RecordOpcServers.Length; k++)
									{
										if(MainForm.m_RecordOpcServers[k].ServerID != 0xff)
										{
											break;
										}
									}
									if(k == MainForm.m_RecordOpcServers.Length)
									{
										break;
									}
									else
									{
										MainForm.m_RecordOpcServers[k].ServerID = (byte)i;
										MainForm.m_TempOPCServer = MainForm.m_RecordOpcServers[i];
										MainForm.m_RecordOpcServers[i] = MainForm.m_RecordOpcServers[k];

										MainForm.m_RecordOpcServers[k] = MainForm.m_TempOPCServer;
									}
								}
							}
						}
					}
				}
				else if(MainForm.m_ClientUsed == "MODBUS")
				{
					// MODBUS: the server is released only when no other chart uses the path.
					if(reset == false)
					{
						DeleteModbusServer(ip);

					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Frees every Modbus server whose IP equals ip. It stops receiving unless the device
		/// manager or the real-time view still uses the link, and it clears the recording state.
		/// When IsRealTimeView and IsDeviceManager are both false, it reinitialises the entry and
		/// calls ShiftModebusServer. There is no break, so duplicate IP entries are all handled.
		/// </summary>
		private void DeleteModbusServer(string ip)
		{
			for(int k=0; k<MainForm.m_ModbusDeviceMgrServer.Length; k++)
			{
				if(MainForm.m_ModbusDeviceMgrServer[k].IP == ip)
				{
					if(((MainForm.m_ModbusDeviceMgrServer[k].RunningType&MainForm.ModbusRunningDeviceManager) != MainForm.ModbusRunningDeviceManager)
						&& ((MainForm.m_ModbusDeviceMgrServer[k].RunningType&MainForm.ModbusRunningRealTimeView) != MainForm.ModbusRunningRealTimeView))
					{
						MainForm.m_ModbusDeviceMgrServer[k].myModbus.Modbus_ReceiveStop();
						System.Threading.Thread.Sleep(100);
					}
					MainForm.m_ModbusDeviceMgrServer[k].IsRecording = false;

					MainForm.m_ModbusDeviceMgrServer[k].RunningType = (byte)(MainForm.m_ModbusDeviceMgrServer[k].RunningType&(~MainForm.ModbusRunningRecord));
					if(MainForm.m_ModbusDeviceMgrServer[k].IsRealTimeView==false && MainForm.m_ModbusDeviceMgrServer[k].IsDeviceManager == false)
					{
						MainForm.ReinitializeModbusServer(MainForm.m_ModbusDeviceMgrServer, k, false, false, false);
						MainForm.ShiftModebusServer(MainForm.m_ModbusDeviceMgrServer);
					}
				}
			}

		}

		/// <summary>
		/// Stores the press point inside the panel; MouseMove keeps that point under the cursor.
		/// </summary>
		private void infopanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DragWidget=true;
			WidgetMouseUp_X=e.X;  
			WidgetMouseUp_Y=e.Y;  		
		}

		private void infopanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DragWidget=false;		
		}

		/// <summary>
		/// New position = cursor position in the parent minus the press offset. Press at (10, 5)
		/// and move to (30, 8): Left grows by 20 and Top by 3.
		/// </summary>
		private void infopanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (DragWidget)
			{
				int w=e.X+this.Left-WidgetMouseUp_X;  
				int h=e.Y+this.Top-WidgetMouseUp_Y; 
				this.Left=w; 
				this.Top=h;
			}
		}

		/// <summary>
		/// Runs once a second in auto mode. It stops the recording once the stop time has passed
		/// and starts it once the start time has passed. Errors are shown in a message box rather
		/// than swallowed.
		/// </summary>
		private void autoRecordtimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				int j=0;
				if(m_recordWgt.m_AutoStart == true) 
				{
					// The stop check comes first, so a window whose stop time has already passed
					// never starts.
					if(System.DateTime.Now >= m_recordWgt.m_RecordStopTime)
					{
						// The timer is turned off here and not turned back on along this path. A
						// start-picker change or Setup in auto mode re-arms it.
						autoRecordtimer.Enabled = false;
						if(m_recordWgt.m_RecordOn == false)
						{
							autoRecordtimer.Enabled = false;
							return;
						}
						// Same flush as the Stop button: block new saves, wait out a call in
						// flight, then StopTheRecord.
						m_StopSavePoints = true;
						while(m_SaveDataPoints)
						{
							Application.DoEvents();
						}
						this.Cursor = Cursors.Hand;
				
						StopTheRecord();

						startdateTimePicker.Enabled = true;
						stopdateTimePicker.Enabled = true;

						// StopBtnClickTime takes the scheduled stop time, before m_RecordStopTime
						// is overwritten below with the time of stopping.
						StopBtnClickTime = m_recordWgt.m_RecordStopTime;

						if(MainForm.m_ClientUsed == "NORDY")
						{
							j=0;
							for(; j<MainForm.m_RecordDataCharts.Length; j++)
							{
								if(MainForm.m_RecordDataCharts[j] != null)
								{
									if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
									{
										MainForm.m_RecordOpcServers[j].m_MyClient[0]._Disconnect(MainForm.m_RecordOpcServers, j, true, false);
										break;
									}
								}
							}
						}
						else if(MainForm.m_ClientUsed == "MODBUS")
						{
							MainForm.ModeBusRecordTimer.Enabled = false;
							j=0;
							for(; j<MainForm.m_RecordDataCharts.Length; j++)
							{
								if(MainForm.m_RecordDataCharts[j] != null)
								{
									if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
									{
										int k;
										for(k=0; k<MainForm.m_ModbusDeviceMgrServer.Length; k++)
										{
											if(MainForm.m_ModbusDeviceMgrServer[k].IP == m_recordWgt.m_DevicePath)
											{
												if(((MainForm.m_ModbusDeviceMgrServer[k].RunningType&MainForm.ModbusRunningDeviceManager) != MainForm.ModbusRunningDeviceManager)
														&& ((MainForm.m_ModbusDeviceMgrServer[k].RunningType&MainForm.ModbusRunningRealTimeView) != MainForm.ModbusRunningRealTimeView))
												{
													MainForm.m_ModbusDeviceMgrServer[k].myModbus.Modbus_ReceiveStop();
													System.Threading.Thread.Sleep(100);
												}
												break;
											}
										}

						
										MainForm.m_ModbusDeviceMgrServer[k].RunningType = (byte)(MainForm.m_ModbusDeviceMgrServer[k].RunningType&(~MainForm.ModbusRunningRecord));

										break;
									}
								}
							}
						}
						// Start is left disabled, which matches the auto layout set by Load and
						// Setup.
						MainForm.m_RecordDataCharts[j].m_activityCounter = 0;
						m_recordWgt.m_RecordOn = false;
						onofflabel.Text = m_texts[3];
						onofflabel.BackColor = Color.Lavender;
						stopbtn.Enabled = false;
						savetimer.Enabled = false;
						setupbtn.Enabled = true;
						// The stop time becomes the moment of stopping, up to a tick after the
						// scheduled time. The stop picker's ValueChanged does not copy it back,
						// because m_RecordOn is already false.
						m_recordWgt.m_RecordStopTime = System.DateTime.Now;
						stopdateTimePicker.Value = System.DateTime.Now;
						progressbartimer.Enabled = false;

						m_recordWgt.ResetConfigHistory();

						string str = m_recordWgt.m_DevicePath + " Record Off"; 

						WriteToLogFile(str);
						m_StopSavePoints = false;
						this.Cursor = Cursors.Default;
					}
					else if(System.DateTime.Now >= m_recordWgt.m_RecordStartTime)
					{
						m_GlobalDateTime = new DateTime(0);
						// Once recording is on, ticks inside the window return here.
						if(m_recordWgt.m_RecordOn == true)
						{
							return;
						}
						
						countlabel.Text = "0";
						// NORDY: reinitialises the server of the first chart slot on this device.
						// A failed InitServer returns with the timer still on, so the next tick
						// tries again.
						if(MainForm.m_ClientUsed == "NORDY")
						{
							j=0;
							for(; j<MainForm.m_RecordDataCharts.Length; j++)
							{
								if(MainForm.m_RecordDataCharts[j] != null)
								{
									if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
									{
										MainForm.m_RecordDataCharts[j].m_activityCounter = 0;
										MainForm.m_RecordOpcServers[j].ConnectionRetryCount = 0;
										if(MainForm.InitServer(MainForm.m_RecordOpcServers, j, true, false) == false)
										{
											return;
										}
										break;
									}
								}
							}
							DateTime Now = System.DateTime.Now;
							DateTime LimitTime = Now.AddSeconds(MainForm.m_RecordOpcServers[j].UpdateRate + (double)30);
							// The timer is turned off on every pass, because DoEvents would
							// otherwise deliver this handler's next Tick inside the loop. After a
							// timeout the timer stays off, so no retry follows until something
							// re-arms it.
							while (true)
							{
								autoRecordtimer.Enabled = false;
								System.Windows.Forms.Application.DoEvents();
								DateTime dt = CtlGlobalDateTime;
								if(dt.Year > 2005)
								{
									break;
								}

								Now = System.DateTime.Now;
								if(Now > LimitTime)
								{
									MessageBox.Show("Synchronizing time failed. Record will not start.");
									m_recordWgt.m_RecordOn = false;
									return;
								}
							}
						}
						else if(MainForm.m_ClientUsed == "MODBUS")
						{
							// The MODBUS start matches the Start button: wait for the device's
							// next second, then prepare each matching server and set its record
							// bit.
							int syncTime = GetSyncTimeForDeviceAndPC();
							if(syncTime != -1)
							{
								System.Threading.Thread.Sleep(syncTime);
							}
							
							j=0;
							for(; j<MainForm.m_RecordDataCharts.Length; j++)
							{
								if(MainForm.m_RecordDataCharts[j] != null)
								{
									if(MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath == m_recordWgt.m_DevicePath)
									{
										for(int k=0; k<MainForm.m_ModbusDeviceMgrServer.Length; k++)
										{
											if(MainForm.m_ModbusDeviceMgrServer[k].IP == MainForm.m_RecordDataCharts[j].m_recordWgt.m_DevicePath)
											{
												MainForm.m_ModbusDeviceMgrServer[k].DeviceTime = m_GlobalDateTime;
												MainForm.m_ModbusDeviceMgrServer[k].UpdateRate = MainForm.m_RecordDataCharts[j].m_recordWgt.m_RecordRate;
												if(MainForm.m_ModbusDeviceMgrServer[k].RunningType == 0) // modbus is not running
												{
													if(MainForm.m_ModbusDeviceMgrServer[k].IsDeviceManager)
													{
														MainForm.m_ModbusDeviceMgrServer[k].myModbus.ModbusInit(MainForm.m_ModbusDeviceMgrServer[k], k, MainForm.ModbusForDeviceManager);
													}
													else
													{
														MainForm.m_ModbusDeviceMgrServer[k].myModbus.ModbusInit(MainForm.m_ModbusDeviceMgrServer[k], k, MainForm.ModbusForRecord);
													}
												}
												MainForm.m_ModbusDeviceMgrServer[k].RunningType = (byte)(MainForm.m_ModbusDeviceMgrServer[k].RunningType|MainForm.ModbusRunningRecord);
												break;
											}
										}
				
										countlabel.Text = "0";
									}
								}
								else
								{
									continue;
								}
							}
						}
						onofflabel.Text = m_texts[2];
						onofflabel.BackColor = Color.Red;
						startbtn.Enabled = false;
						stopbtn.Enabled = true;
						setupbtn.Enabled = false;
						startdateTimePicker.Enabled = false;
						stopdateTimePicker.Enabled = false;
						progressbartimer.Enabled = true;


						string str = m_recordWgt.m_DevicePath + " Record On"; 
						WriteToLogFile(str);

						m_recordWgt.m_RecordOn = true;
						// Re-armed so the stop check keeps running while recording.
						autoRecordtimer.Enabled = true;
						if(MainForm.m_ClientUsed == "MODBUS")
						{
							m_IsFirstRecordData = true;
							MainForm.ModeBusRecordTimer.Enabled = true;
						}
					}
				}
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message);
			}
		}

		/// <summary>
		/// Rewrites the OPC tag names of the server whose Path is this device. All tags are
		/// blanked, then each selected channel gets three consecutive items named Channel.CombA_,
		/// CombB_ and CombC_ plus its number; channels "2" and "5" fill items 0 to 2 and 3 to 5.
		/// Errors, such as running past the item array, are swallowed, and the tags written so far
		/// are kept.
		/// </summary>
		private void ReAddOPCItem()
		{
			try
			{
				int j=0, curItem=0, i;
				int ItemStartIndex=0;
				for(j=0; j<MainForm.m_RecordOpcServers.Length; j++)
				{
					if(MainForm.m_RecordOpcServers[j].Path == m_recordWgt.m_DevicePath)
					{

						for(i=0; i<MainForm.m_RecordOpcServers[j].OpcItem.Length; i++)
						{
							if(MainForm.m_RecordOpcServers[j].OpcItem[i].TagName != "")
							{
								MainForm.m_RecordOpcServers[j].OpcItem[i].TagName = "";
							}
						}
						// After the blanking above, this finds item 0 whenever the array is not
						// empty.
						for(i=0; i<MainForm.m_RecordOpcServers[j].OpcItem.Length; i++)
						{
							if(MainForm.m_RecordOpcServers[j].OpcItem[i].TagName == "")
							{
								ItemStartIndex = i;
								break;
							}
						}
						for(i=0; i<m_recordWgt.m_RecordChannels.Count; i++)
						{
							curItem = ItemStartIndex + i*3;
							string channel = "Channel.CombA_" + (string)m_recordWgt.m_RecordChannels[i];
							string channel2 =  "Channel.CombB_" + (string)m_recordWgt.m_RecordChannels[i];
							string channel3 = "Channel.CombC_" + (string)m_recordWgt.m_RecordChannels[i];
							MainForm.m_RecordOpcServers[j].OpcItem[curItem].TagName = channel;
							MainForm.m_RecordOpcServers[j].OpcItem[curItem + 1].TagName = channel2;
							MainForm.m_RecordOpcServers[j].OpcItem[curItem + 2].TagName = channel3;
						}
						break;
					}
				}
			}
			catch{}
		}


		/// <summary>
		/// Adds one Point row to the active buffer when the device clock lands on the next step of
		/// the record-rate grid. Returns false when a stop is under way or the row can't be added,
		/// and true otherwise, including when no row is due. A ChanUsed of 0 adds nothing.
		/// </summary>
		public bool SavePoints(ulong ChanUsed, int opcserverGroupIndex)
		{
			string chan = "0";

			System.Data.DataRow row;
			byte chanCount=0;
	
			bool Exist =true;
			int i=0;

			if(m_StopSavePoints)
			{
				return false;
			}

			// Set before any work, so the stop paths wait for this call; the returns below clear
			// it again.
			m_SaveDataPoints = true;
			count++;


				if(ChanUsed >0) //at least 1 channel
				{
					//save datarow for every data grid always make sure there's 18 channels
					//even if it's 0 after that check row time with current time see if it falls into the recording
					//interval, record based on interval.

					row = ADOdb.MyDataSet.Tables["Point"].NewRow();
					row[0] = 1 ;		//TableIndex
					row[1] = dbID;
					ADOdb.MyDataSet.Tables["Point"].BeginLoadData();
					// The low 18 bits flag the value columns and the next 18 the status columns,
					// one bit per column from column 4 on. ChanUsed 5 (channels 1 and 3) gives
					// 5<<18 + 5 = 1310725, so SavePointTABLE writes columns 4 and 6 as floats and
					// columns 22 and 24 as bytes.
					row[3] = (ulong)((ChanUsed<<18) + ChanUsed);	//ChannelsUsed																			
																	
					chan = "0";
					if(m_recordWgt.m_RecordOn)
					{
						// A year-1 PrevRecordTime means the grid has no origin yet. The current
						// clock becomes the origin and the start time, and no row is saved on this
						// call.
						if(m_recordWgt.PrevRecordTime.Year == 1)
						{
							m_recordWgt.PrevRecordTime = CtlGlobalDateTime;
							m_recordWgt.m_RecordStartTime = CtlGlobalDateTime;
							m_SaveDataPoints = false;
							return true;
							
						}
						// Moves the grid up to the last step before the clock. With a 1000 ms
						// rate, PrevRecordTime at 10:00:00 and the clock at 10:00:03, it ends at
						// 10:00:02, and the check below then saves a row at 10:00:03. A clock at
						// 10:00:03.5 ends at 10:00:03 and matches nothing, so only readings
						// exactly on the grid are stored, and missed steps leave no rows.
						while(CtlGlobalDateTime > m_recordWgt.PrevRecordTime.AddMilliseconds(m_recordWgt.m_RecordRate))
						{
							System.Threading.Thread.Sleep(1);
							m_recordWgt.PrevRecordTime = m_recordWgt.PrevRecordTime.AddMilliseconds(m_recordWgt.m_RecordRate);
							
						}
						if(CtlGlobalDateTime == m_recordWgt.PrevRecordTime.AddMilliseconds(m_recordWgt.m_RecordRate))
						{
							m_HeadTrailerDT = CtlGlobalDateTime;
							// Walks channels 1 to 18. Each selected channel gets its value and
							// status from m_RecordChannelVals[n - 1]; the others get zeros, so
							// every column is filled.
							for(byte n=1; n<=Max_Channels; n++)
							{
								Exist = false;
								for(i=0; i<m_recordWgt.m_RecordChannels.Count; i++)
								{
									// Channel entries are strings parsed as numbers, and the scan
									// leaves chanCount on the match.
									chanCount = byte.Parse((string)m_recordWgt.m_RecordChannels[i]);
									if(n == chanCount)
									{
										Exist = true;
										break;
									}
								}
								if(Exist)
								{
									try
									{
										chan = chanCount.ToString();
										row["Chan" + chan] = m_recordWgt.m_RecordChannelVals[chanCount-1].val;
										row["Status" + chan] = m_recordWgt.m_RecordChannelVals[chanCount-1].statue;
										row[2] = CtlGlobalDateTime;

										if(m_recordWgt.m_RecordAlarms==true)
										{
											// With alarms on, DbAlarm checks this channel's alarm
											// bits and may add an Alarm row to the same buffer.
											DbAlarm(chanCount-1);
										}
									}
									catch{}
								}
								else
								{
									try
									{
										chan = n.ToString();
										row["Chan" + chan] = 0;
										row["Status" + chan] = 0 ;

									}
									catch(Exception along)
									{
										MessageBox.Show(along.Message);	
									}
								}
							}
							try
							{
							
								// On failure the table's load mode is ended and false is returned
								// without advancing the grid.
								ADOdb.MyDataSet.Tables["Point"].Rows.Add(row) ;
								m_RecordPointIndex++;

							}
							catch(Exception fd)
							{
								MessageBox.Show(fd.Message + " Point Add");
								ADOdb.MyDataSet.Tables["Point"].EndLoadData();
								m_SaveDataPoints = false;
								return false;
							}
							// Advancing by one step makes PrevRecordTime equal to the stored
							// reading's time.
							m_recordWgt.PrevRecordTime = m_recordWgt.PrevRecordTime.AddMilliseconds(m_recordWgt.m_RecordRate);
						}
					}
				}

			m_SaveDataPoints = false;
			return true;
		}

		/// <summary>
		/// Modbus counterpart of SavePoints. Every call while recording adds one row, with no grid
		/// check. The first row after a start takes DateTime.Now and each later row adds
		/// m_RecordRate, so with a 500 ms rate the rows read 12:00:00.250, 12:00:00.750 and
		/// 12:00:01.250, whatever the call times are.
		/// </summary>
		public bool ModbusSavePoints(ulong ChanUsed)
		{
			string chan = "0";

			System.Data.DataRow row;
			byte chanCount=0;
	
			bool Exist =true;
			int i=0;

			if(m_StopSavePoints)
			{
				return false;
			}

			m_SaveDataPoints = true;
			count++;


				if(ChanUsed >0) //at least 1 channel
				{
					row = ADOdb.MyDataSet.Tables["Point"].NewRow();
					row[0] = 1 ;		//TableIndex
					row[1] = dbID;
					ADOdb.MyDataSet.Tables["Point"].BeginLoadData();
					row[3] = (ulong)((ChanUsed<<18) + ChanUsed);	//ChannelsUsed																			
																	
					chan = "0";
					if(m_recordWgt.m_RecordOn)
					{
						// The year-1 check works as in SavePoints: the first call only sets the
						// origin and start time and stores nothing.
						if(m_recordWgt.PrevRecordTime.Year == 1)
						{
							m_recordWgt.PrevRecordTime = CtlGlobalDateTime;
							m_recordWgt.m_RecordStartTime = CtlGlobalDateTime;
							m_SaveDataPoints = false;
							return true;
						}

						if(m_IsFirstRecordData)
						{
							m_recordWgt.m_RecordPTTime = System.DateTime.Now;
						}
						else
						{
							m_recordWgt.m_RecordPTTime = m_recordWgt.m_RecordPTTime.AddMilliseconds(m_recordWgt.m_RecordRate);
						}

						m_HeadTrailerDT = m_recordWgt.m_RecordPTTime;
						for(byte n=1; n<=Max_Channels; n++)
						{
							Exist = false;
							for(i=0; i<m_recordWgt.m_RecordChannels.Count; i++)
							{
								chanCount = byte.Parse((string)m_recordWgt.m_RecordChannels[i]);
								if(n == chanCount)
								{
									Exist = true;
									break;
								}
							}
							if(Exist)
							{
								try
								{
									chan = chanCount.ToString();
									row["Chan" + chan] = m_recordWgt.m_RecordChannelVals[chanCount-1].val;
									row["Status" + chan] = m_recordWgt.m_RecordChannelVals[chanCount-1].statue;
									row[2] = m_recordWgt.m_RecordPTTime;

									if(m_recordWgt.m_RecordAlarms==true)
									{
										DbAlarm(chanCount-1);
									}
								}
								catch{}
							}
							else
							{

								try
								{
									chan = n.ToString();
									row["Chan" + chan] = 0;
									row["Status" + chan] = 0 ;

								}
								catch(Exception along)
								{
									MessageBox.Show(along.Message);	
								}
							}
						}
						try
						{
							
							ADOdb.MyDataSet.Tables["Point"].Rows.Add(row) ;
							m_RecordPointIndex++;

						}
						catch(Exception fd)
						{
							MessageBox.Show(fd.Message + " Point Add");
							ADOdb.MyDataSet.Tables["Point"].EndLoadData();
							m_SaveDataPoints = false;
							return false;
						}

						// PrevRecordTime advances only from the second row on, so after n rows it
						// has moved n - 1 steps from its origin.
						if(m_IsFirstRecordData == false)
						{
							m_recordWgt.PrevRecordTime = m_recordWgt.PrevRecordTime.AddMilliseconds(m_recordWgt.m_RecordRate);
						}
						m_IsFirstRecordData = false;
					}
				}

			m_SaveDataPoints = false;
			return true;
		}

		/// <summary>
		/// Appends one block for mDs to file Fn in the order Header, Config, Point, Alarm, Event,
		/// Memo, Trailer. A failing table ends the chain, so a failed block can be left partly
		/// written. dbID is raised even when a table write fails. A file that can't be opened is
		/// shown and gets nothing.
		/// </summary>
		public bool SaveDB(string Fn, System.Data.DataSet mDs)
		{
			bool Success = false ;	
			byte ChannelCount = 0;
			int i, j;
			bool SaveConfigInfo = false;
			
			// The counter and the label move on every call, even when the file can't be opened.
			m_activityCounter++;
			countlabel.Text = m_activityCounter.ToString();

			System.IO.FileStream Fs;
			try
			{
				Fs = new System.IO.FileStream(Fn, System.IO.FileMode.Append);
			}
			catch(Exception fail)
			{
				MessageBox.Show(fail.Message);
				return false;
			}
			System.IO.BinaryWriter Bw = new BinaryWriter(Fs);

			mDs.Tables["Point"].BeginLoadData();
			mDs.Tables["Alarm"].BeginLoadData();
			mDs.Tables["Event"].BeginLoadData();
			mDs.Tables["Memo"].BeginLoadData();
			mDs.Tables["Trailer"].BeginLoadData();
			mDs.Tables["Header"].BeginLoadData();
			mDs.Tables["Config"].BeginLoadData();

			//	TableIndex
			//	database index
			//	addtime
			//	recount
			//	checksum
			System.Data.DataRow Trow ;
			// Trailer mask 1 writes only column 4, the value in Trow[4].
			Trow = mDs.Tables["Trailer"].NewRow();
			Trow[0] = 5;
			Trow[1] = dbID;
			Trow[2] = m_HeadTrailerDT;
			Trow[3] = (ulong)1;
			Trow[4] = (ulong)12341234;
			mDs.Tables["Trailer"].Rows.Add(Trow);

			// Config rows are needed only when some selected channel's low, mid, high, tag or
			// engineering units differ from ConfigHistory. The loop stops at the first difference.
			SaveConfigInfo = false;
			for(i=0; i<m_recordWgt.m_RecordChannels.Count; i++)
			{
				ChannelCount = byte.Parse((string)m_recordWgt.m_RecordChannels[i]);
				ChannelCount--;

				if(m_recordWgt.m_RecordChannelVals[ChannelCount].low != m_recordWgt.ConfigHistory[ChannelCount].Low)
				{
					SaveConfigInfo = true;
					break;
				}
				if(m_recordWgt.m_RecordChannelVals[ChannelCount].mid != m_recordWgt.ConfigHistory[ChannelCount].Mid)
				{
					SaveConfigInfo = true;
					break;
				}
				if(m_recordWgt.m_RecordChannelVals[ChannelCount].high != m_recordWgt.ConfigHistory[ChannelCount].High)
				{
					SaveConfigInfo = true;
					break;
				}
				if(m_recordWgt.m_RecordChannelVals[ChannelCount].tag != m_recordWgt.ConfigHistory[ChannelCount].Tag)
				{
					SaveConfigInfo = true;
					break;
				}
				if(m_recordWgt.m_RecordChannelVals[ChannelCount].engUnit != m_recordWgt.ConfigHistory[ChannelCount].EngUnits)
				{
					SaveConfigInfo = true;
					break;
				}


			}

			if(SaveConfigInfo)
			{

				// When any channel changed, ConfigHistory is updated and a Config row is written
				// for every selected channel, not just the changed one. Mask 2047 sets 11 bits, so
				// columns 4 to 14 are written: channel number, low, mid, high, tag, units, source,
				// three colours and the machine name.
				for(i = 0; i < m_recordWgt.m_RecordChannels.Count; i++)
				{
					ChannelCount = byte.Parse((string)m_recordWgt.m_RecordChannels[i]);
					ChannelCount--;

					m_recordWgt.ConfigHistory[ChannelCount].Low = m_recordWgt.m_RecordChannelVals[ChannelCount].low;
					m_recordWgt.ConfigHistory[ChannelCount].Mid = m_recordWgt.m_RecordChannelVals[ChannelCount].mid;
					m_recordWgt.ConfigHistory[ChannelCount].High = m_recordWgt.m_RecordChannelVals[ChannelCount].high;
					m_recordWgt.ConfigHistory[ChannelCount].EngUnits = m_recordWgt.m_RecordChannelVals[ChannelCount].engUnit;
					m_recordWgt.ConfigHistory[ChannelCount].Tag = m_recordWgt.m_RecordChannelVals[ChannelCount].tag;
					
					System.Data.DataRow Crow ;
					Crow = mDs.Tables["Config"].NewRow();
					Crow[0] = 6;
					Crow[1] = dbID;
					Crow[2] = m_HeadTrailerDT;
					Crow[3] = (ulong)2047;	// all parameters specified
					Crow[4] = (ushort)(ChannelCount + 1);		// The chan number is 1 based instead of 0 based in terms of datarow;
					Crow[5] = m_recordWgt.m_RecordChannelVals[ChannelCount].low;			// low
					Crow[6] = m_recordWgt.m_RecordChannelVals[ChannelCount].mid;			// mid
					Crow[7] = m_recordWgt.m_RecordChannelVals[ChannelCount].high;			// high
					Crow[8] = m_recordWgt.m_RecordChannelVals[ChannelCount].tag;		// Tag
					Crow[9] = m_recordWgt.m_RecordChannelVals[ChannelCount].engUnit;		// Eng. Units
					Crow[10] = "*";	// Source
					j=11;
					Crow[j] =  m_recordWgt.m_RecordChannelVals[ChannelCount].chanColor.ToArgb().ToString();	//color	
					j++;
					Crow[j] = Color.Bisque.ToArgb().ToString(); //alarmcolor2
					j++;
					Crow[j] = Color.Red.ToArgb().ToString(); //alarmcolor3
					j++;
				
					Crow[j] = "PC " + MainForm.m_MachineName;
					mDs.Tables["Config"].Rows.Add(Crow) ;

				}
			}

			System.Data.DataRow Hrow;
			Hrow = mDs.Tables["Header"].NewRow();
			Hrow[0] = 0;
			Hrow[1] = dbID;
			Hrow[2] = m_HeadTrailerDT;
			// Mask 15 writes columns 4 to 7: the row count, the comment, the user and the string
			// "0".
			Hrow[3] = 15;
			// Counts every row in the block plus 3. With 10 Point rows, 1 Alarm row, no Config,
			// Event or Memo rows and the Trailer added above, it stores 10 + 1 + 1 + 3 = 15.
			Hrow[4] = mDs.Tables["Point"].Rows.Count
				+ mDs.Tables["Config"].Rows.Count
				+ mDs.Tables["Alarm"].Rows.Count
				+ mDs.Tables["Event"].Rows.Count
				+ mDs.Tables["Memo"].Rows.Count
				+ mDs.Tables["Trailer"].Rows.Count + 3;
			Hrow[5] = ""; //comments
			Hrow[6] = MainForm.m_UserID;
			Hrow[7] = "0";
			mDs.Tables["Header"].Rows.Add(Hrow);

			if( SaveTABLE("Header", mDs, Bw)
				&& SaveTABLE("Config", mDs, Bw)
				&& SavePointTABLE(mDs, Bw)
				&& SaveAlarmTABLE(mDs, Bw)
				&& SaveTABLE("Event", mDs, Bw)
				&& SaveTABLE("Memo", mDs, Bw)
				&& SaveTABLE("Trailer", mDs, Bw)
				)
			{
				Success = true;
			}


			mDs.Tables["Point"].EndLoadData();
			mDs.Tables["Alarm"].EndLoadData();
			mDs.Tables["Event"].EndLoadData();
			mDs.Tables["Memo"].EndLoadData();
			mDs.Tables["Header"].EndLoadData();
			mDs.Tables["Trailer"].EndLoadData();
			mDs.Tables["Config"].EndLoadData();

			Bw.Close();
			Fs.Close();

			dbID++;
			return Success;
		}
		/// <summary>
		/// Writes every row of a table as one record: bytes 85 and 170, the table index byte, the
		/// block number as a ushort, the time as ticks, the ulong mask, then each column from 4 on
		/// whose mask bit is set, in the column's own type. Mask 5 writes columns 4 and 6. A cast
		/// that doesn't match the stored value throws, which shows a message and returns false.
		/// </summary>
		public bool SaveTABLE(string TableName, System.Data.DataSet mDs, System.IO.BinaryWriter Bw)
		{
			int i, j, k;
			ulong vllu;
			ulong Bits;
			DateTime ADT; //own stamps

			System.Type SingleT = System.Type.GetType ("System.Single") ;
			System.Type ByteT = System.Type.GetType ("System.Byte") ;
			System.Type Int32T = System.Type.GetType ("System.Int32") ;
			System.Type StringT = System.Type.GetType ("System.String") ;
			System.Type Int16T = System.Type.GetType ("System.Int16") ;
			System.Type UInt16T = System.Type.GetType ("System.UInt16") ;
			System.Type Type ;

			try
			{
				// DoEvents on each row keeps the window responsive, and it also lets timer ticks
				// and clicks run between rows.
				for(i=0; i<mDs.Tables[TableName].Rows.Count; i++)
				{
					Application.DoEvents();
					Bw.Write((byte)85);
					Bw.Write((byte)170);
					Bw.Write( (byte)mDs.Tables[TableName].Rows[i][0] ) ; //TableIndex
					Bw.Write( (ushort)mDs.Tables[TableName].Rows[i][1] ) ; //IndbID
					ADT = (DateTime)mDs.Tables[TableName].Rows[i][2];
					Bw.Write( (ulong)ADT.Ticks ) ; //Time
					Bw.Write( (ulong)mDs.Tables[TableName].Rows[i][3] ) ; // units available
					Bits = (ulong)mDs.Tables[TableName].Rows[i][3];
					vllu = 1;

					for(j=4; j<mDs.Tables[TableName].Columns.Count; j++)
					{
						if(( Bits & vllu ) == vllu)	// there is a value
						{
							// Columns of a type not listed here are skipped even when their bit is
							// set.
							Type = mDs.Tables[TableName].Columns[j].DataType ;
							if(Type == SingleT) //single
							{
								Bw.Write((float) mDs.Tables[TableName].Rows[i][j]);
							}
							else if(Type == ByteT) //Byte
							{
								Bw.Write((byte)mDs.Tables[TableName].Rows[i][j]);
							}
							else if(Type == Int32T) //Int32
							{
								Bw.Write((int)mDs.Tables[TableName].Rows[i][j]);
							}
							else if(Type == UInt16T) //UInt16
							{
								Bw.Write((ushort)mDs.Tables[TableName].Rows[i][j]);
							}
							else if(Type == StringT) //String		
							{
							
								// BinaryWriter writes strings with a length prefix. Outside the
								// Memo table each character is first XORed with 57, and XORing
								// again with 57 restores it.
								string StrValue = (string)mDs.Tables[TableName].Rows[i][j];

								if(TableName != "Memo") //dont encrypt memo
								{
									string dncStr = "";
									for(k=0; k<StrValue.Length; k++)
									{
										dncStr += (char)(StrValue[k] ^ (byte)57);
									}
									Bw.Write(dncStr);
								}
								else
									Bw.Write(StrValue);
							}
							else if(Type == Int16T) //Int16
							{
								Bw.Write((short)mDs.Tables[TableName].Rows[i][j]);
							}
						}
						// The mask bit moves with the column index whether or not a value was
						// written.
						vllu<<=1;
					}
				}
				return true;
			}
			catch(Exception fail)
			{
				MessageBox.Show(fail.Message);
				return false;
			}

		}

		/// <summary>
		/// Point-table version of the record loop. Columns before 22 are written as floats and the
		/// rest as bytes, chosen by position rather than column type, so the table must keep its 18
		/// value columns at 4 to 21.
		/// </summary>
		public bool SavePointTABLE(System.Data.DataSet mDs, System.IO.BinaryWriter Bw)
		{
			int i, j;
			int rowCount = mDs.Tables["Point"].Rows.Count;
			int colCount = mDs.Tables["Point"].Columns.Count;
			

			ulong vllu;
			ulong Bits;
			DateTime ADT; //own stamps
			try
			{
				for(i=0; i<rowCount; i++)
				{
					Application.DoEvents();
					Bw.Write((byte)85);
					Bw.Write((byte)170);
					Bw.Write( (byte)mDs.Tables["Point"].Rows[i][0] ) ; //TableIndex
					Bw.Write( (ushort)mDs.Tables["Point"].Rows[i][1] ) ; //IndbID
					ADT = (DateTime)mDs.Tables["Point"].Rows[i][2];
					Bw.Write( (ulong)ADT.Ticks ) ; //Time
					Bw.Write( (ulong)mDs.Tables["Point"].Rows[i][3] ) ; // units available
					Bits = (ulong)mDs.Tables["Point"].Rows[i][3];
					vllu = 1;

					for(j=4; j<colCount; j++)
					{
						Application.DoEvents();
						if(( Bits & vllu ) == vllu)	// there is a value
						{
							
							if(j < 22) //single
							{
								Bw.Write((float) mDs.Tables["Point"].Rows[i][j]);
							}
							else //Chan status or time group
							{
								Bw.Write((byte)mDs.Tables["Point"].Rows[i][j]);
							}
						}
						vllu<<=1;
					}
				}
				return true;
			}
			catch(Exception fail)
			{
				MessageBox.Show(fail.Message + "Pt Tbl");
				return false;
			}
		}
		
		/// <summary>
		/// Alarm rows get the same record start, then column 4 as a string, whatever the mask says.
		/// The text was already XORed in DbAlarm and is written unchanged.
		/// </summary>
		public bool SaveAlarmTABLE(System.Data.DataSet mDs, System.IO.BinaryWriter Bw)
		{
			int rowCount = mDs.Tables["Alarm"].Rows.Count;
			

			ulong Bits;
			DateTime ADT; //own stamps
			try
			{
				for(int i=0; i<rowCount; i++)
				{
					Application.DoEvents();
					Bw.Write((byte)85);
					Bw.Write((byte)170);
					Bw.Write( (byte)mDs.Tables["Alarm"].Rows[i][0] ) ; //TableIndex
					Bw.Write( (ushort)mDs.Tables["Alarm"].Rows[i][1] ) ; //IndbID
					ADT = (DateTime)mDs.Tables["Alarm"].Rows[i][2];
					Bw.Write( (ulong)ADT.Ticks ) ; //Time
					Bw.Write( (ulong)mDs.Tables["Alarm"].Rows[i][3] ) ; // units available
					Bits = (ulong)mDs.Tables["Alarm"].Rows[i][3];

					Bw.Write((string)mDs.Tables["Alarm"].Rows[i][4]);
				}
				return true;
			}
			catch(Exception fail)
			{
				MessageBox.Show(fail.Message + "Alm Tbl");
				return false;
			}
		}
		/// <summary>
		/// Checks one channel (Index is zero-based) against its five alarms and adds an Alarm row
		/// to the active buffer when any alarm starts or resets. Bits 3 to 7 of the channel's
		/// status enable alarms 1 to 5. An enabled alarm of type 1 (high) starts when the value
		/// exceeds its setpoint, and type 2 (low) when it falls below, but only if it isn't already
		/// latched in AlarmStatus. A disabled alarm that was latched appends a reset and unlatches.
		/// </summary>
		public bool DbAlarm(int Index)
		{
			int i = 0;
			
			ADOdb.MyDataSet.Tables["Alarm"].BeginLoadData();
			

			ushort status;
			System.Data.DataRow row = ADOdb.MyDataSet.Tables["Alarm"].NewRow();
			row[0] = 2 ;					//table index
			row[1] = dbID;						//dbIndex
			row[2] = CtlGlobalDateTime ;
			int chnNum = Index+1;
			ushort status1 = 0;
			i = 1;     // for bitwise position -- set length of bits used!!!
			// Messages are built as "Chan n: " followed by comma-separated events, for example
			// "Chan 3: Alarm 1 High, Alarm 2 Reset".
			string msg = "Chan " + chnNum.ToString() + ": ";

			if(((m_recordWgt.m_RecordChannelVals[Index].statue>>3) & 1) == 1)
			{
				status = m_recordWgt.m_RecordChannelVals[Index].alarm1Status;
				if(status == 1) //High
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val > m_recordWgt.m_RecordChannelVals[Index].alarm1SP) 
						&& m_recordWgt.AlarmStatus[Index,0]==false)
					{
						m_recordWgt.AlarmStatus[Index,0] = true;
						status1 = status;
						msg = msg + "Alarm 1 High";
					}
				}
				else if(status == 2) //Low
				{
					
					if((m_recordWgt.m_RecordChannelVals[Index].val < m_recordWgt.m_RecordChannelVals[Index].alarm1SP) 
						&& m_recordWgt.AlarmStatus[Index, 0]==false)
					{
						m_recordWgt.AlarmStatus[Index, 0] = true;
						status1 = status;
						msg = msg + "Alarm 1 Low";
					}
				}
			}
			else
			{
				if(m_recordWgt.AlarmStatus[Index, 0] == true)
				{
					if(msg.EndsWith("Reset"))
					{
						msg = msg + ", ";
					}
					msg = msg + "Alarm 1 Reset";
				}
				m_recordWgt.AlarmStatus[Index,0] = false;
			}
				
			if(((m_recordWgt.m_RecordChannelVals[Index].statue>>4) & 1)  == 1)
			{
				status = m_recordWgt.m_RecordChannelVals[Index].alarm2Status;
				if(status == 1) //High
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val > m_recordWgt.m_RecordChannelVals[Index].alarm2SP) 
						&& m_recordWgt.AlarmStatus[Index,1] == false) 
					{
						m_recordWgt.AlarmStatus[Index,1] = true;
						// status1 packs each started alarm's type into three-bit fields at shifts
						// 0, 3, 6, 9 and 12.
						status1 |= (ushort)(status<<3); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 2 High" ;
					}
				}
				else if(status == 2) //Low
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val < m_recordWgt.m_RecordChannelVals[Index].alarm2SP) 
						&& m_recordWgt.AlarmStatus[Index,1] == false) 
					{
						m_recordWgt.AlarmStatus[Index, 1] = true;
						status1 |= (ushort)(status<<3); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 2 Low";
					}
				}
			}
			else
			{
				if(m_recordWgt.AlarmStatus[Index,1] == true) 
				{
					if(msg.EndsWith(": ") == false)
					{
						msg = msg + ", ";
					}
					msg = msg + "Alarm 2 Reset";

				}
				m_recordWgt.AlarmStatus[Index,1] = false;
			}
			if(((m_recordWgt.m_RecordChannelVals[Index].statue>>5) & 1)  == 1)
			{
				status = m_recordWgt.m_RecordChannelVals[Index].alarm3Status;
				if(status == 1) //High
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val > m_recordWgt.m_RecordChannelVals[Index].alarm3SP) 
						&&  m_recordWgt.AlarmStatus[Index,2] == false)
					{
						m_recordWgt.AlarmStatus[Index,2] = true;
						status1 |= (ushort)(status<<6); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 3 High" ;

					}
				}
				else if(status == 2) //Low
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val < m_recordWgt.m_RecordChannelVals[Index].alarm3SP) 
						&& m_recordWgt.AlarmStatus[Index,2] ==false) 
					{
						m_recordWgt.AlarmStatus[Index,2] = true;
						status1 |= (ushort)(status<<6); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 3 Low";
					}

				}
			}
			else
			{
				if(m_recordWgt.AlarmStatus[Index,2] == true)
				{
					if(msg.EndsWith(": ") == false)
					{
						msg = msg + ", ";
					}
					msg = msg + "Alarm 3 Reset";

				}
				m_recordWgt.AlarmStatus[Index,2] = false;
			}
			if(((m_recordWgt.m_RecordChannelVals[Index].statue>>6) & 1)  == 1)
			{
				status = m_recordWgt.m_RecordChannelVals[Index].alarm4Status;
				if(status == 1) //High
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val > m_recordWgt.m_RecordChannelVals[Index].alarm4SP) 
						&& m_recordWgt.AlarmStatus[Index,3]==false)
					{
						m_recordWgt.AlarmStatus[Index,3] = true;
						status1 |= (ushort)(status<<9); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 4 High";
					}
				}
				else if(status == 2) //Low
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val < m_recordWgt.m_RecordChannelVals[Index].alarm4SP) 
						&& m_recordWgt.AlarmStatus[Index, 3]==false)
					{
						m_recordWgt.AlarmStatus[Index, 3] = true;
						status1 |= (ushort)(status<<9); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 4 Low";
					}
				}
			}
			else
			{
				if(m_recordWgt.AlarmStatus[Index,3] == true)
				{
					if(msg.EndsWith(": ") == false)
					{
						msg = msg + ", ";
					}
					msg = msg + "Alarm 4 Reset";

				}
				m_recordWgt.AlarmStatus[Index,3] = false;
			}
			if(((m_recordWgt.m_RecordChannelVals[Index].statue>>7) & 1)  == 1)
			{
				status = m_recordWgt.m_RecordChannelVals[Index].alarm5Status;
				if(status == 1) //High
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val > m_recordWgt.m_RecordChannelVals[Index].alarm5SP) 
						&& m_recordWgt.AlarmStatus[Index, 4]==false)
					{
						m_recordWgt.AlarmStatus[Index, 4] = true;
						status1 |= (ushort)(status<<12); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 5 High" ;
					}
				}
				else if(status == 2) //Low
				{
					if((m_recordWgt.m_RecordChannelVals[Index].val < m_recordWgt.m_RecordChannelVals[Index].alarm5SP) 
						&& m_recordWgt.AlarmStatus[Index, 4]==false) 
					{
						m_recordWgt.AlarmStatus[Index, 4] = true;
						status1 |= (ushort)(status<<12); 
						if(msg.EndsWith(": ") == false)
						{
							msg = msg + ", ";
						}
						msg = msg + "Alarm 5 Low";
					}

				}
			}
			else
			{
				if(m_recordWgt.AlarmStatus[Index, 4] == true)
				{
					if(msg.EndsWith(": ") == false)
					{
						msg = msg + ", ";
					}
					msg = msg + "Alarm 5 Reset";
				}
				m_recordWgt.AlarmStatus[Index, 4] = false;
			}
			
			// i is still 1 here, so the mask marks only column 4, the message.
			row[3] = i;

			// XORs the message with 57, the same scheme SaveTABLE applies to strings;
			// SaveAlarmTABLE then writes it as it is.
			string dncStr = "";
			for(i=0; i<msg.Length; i++)
			{
				dncStr += (char)(msg[i] ^ (byte)57);
			}
			row[4] = dncStr;

			try
			{
				// The prefix is 8 or 9 characters and the shortest event, "Alarm 1 Low", is 11, so
				// a length over 10 means at least one event was appended. Otherwise no row is
				// added.
				if(msg.Length > 10)
				{
					ADOdb.MyDataSet.Tables["Alarm"].Rows.Add(row);
				}
				ADOdb.MyDataSet.Tables["Alarm"].EndLoadData();
				return true;
			}
			catch(Exception aex)
			{
				MessageBox.Show(aex.Message + " Alarm Add");
				ADOdb.MyDataSet.Tables["Alarm"].EndLoadData();
				return false;
			}
		}
		/// <summary>
		/// Swaps buffers and appends the filled one to the record file. It turns itself off on the
		/// first tick, so each enabling gives one flush, and rows added during the write go into
		/// the fresh buffer.
		/// </summary>
		private void savetimer_Tick(object sender, System.EventArgs e)
		{
			savetimer.Enabled = false;
			string drive;
			// The drive of the record file, e.g. "D:\rec\a.dat" gives "D:" ("/" for a path without a drive).
			drive = Path.GetPathRoot(m_recordWgt.m_RecordFile).TrimEnd('\\');
			// Waits for a save call in flight before the swap, so no row is being built in the
			// buffer that is handed off.
			while(m_SaveDataPoints)
			{
				Application.DoEvents();
			}
			try
			{
				ADOsave = ADOdb;
				// A null ADOdb1 means ADOdb2 is active. ADOdb1 is recreated as the new active
				// buffer, and the old one is written and then disposed; the else branch does the
				// same with the roles swapped.
				if(ADOdb1 == null)
				{
					ADOdb1= new SavedDB();
					ADOdb1.Create();
					ADOdb = ADOdb1;
					// When GetDriveSpaceAvailable reports no room, recording is switched off and
					// the filled buffer is disposed unwritten, so its rows are lost.
					if(MainForm.GetDriveSpaceAvailable(drive))
					{
						SaveDB(m_recordWgt.m_RecordFile, ADOsave.MyDataSet);
					}
					else
					{
						m_recordWgt.m_RecordOn = false;
						savetimer.Enabled = false;
					}


					ADOdb2.Dispose();
					ADOdb2 = null;
				}
				else
				{
					ADOdb2 = new SavedDB();
					ADOdb2.Create();
					ADOdb = ADOdb2;
					if(MainForm.GetDriveSpaceAvailable(drive))
					{
						SaveDB(m_recordWgt.m_RecordFile, ADOsave.MyDataSet);
					}
					else
					{
						m_recordWgt.m_RecordOn = false;
						savetimer.Enabled = false;
					}


					ADOdb1.Dispose();
					ADOdb1 = null;
				}
			}
			catch{}

		}
		/// <summary>
		/// Final flush on stop. It writes the active buffer when the record file's drive root
		/// exists, then swaps in a fresh buffer and disposes the old one whether or not it was
		/// written. Create runs after the swap, because the new SavedDB is made without it.
		/// </summary>
		public void StopTheRecord()
		{
			try
			{
				string drive;
				drive = Path.GetPathRoot(m_recordWgt.m_RecordFile).TrimEnd('\\');

				savetimer.Enabled = false;
				// When the drive root, such as "D:", isn't found, a message is shown and the
				// buffered rows are dropped with the old buffer.
				if(!System.IO.Directory.Exists(drive))
				{
					MessageBox.Show("Record Media Missing");
				}
				else
				{
					ADOsave = ADOdb;
					SaveDB(m_recordWgt.m_RecordFile, ADOsave.MyDataSet);
				}
				if(ADOdb1 == null)
				{
					ADOdb1= new SavedDB();
					ADOdb = ADOdb1;
					ADOdb2.Dispose();
					ADOdb2 = null;
					System.GC.Collect();
				}
				else
				{
					ADOdb2= new SavedDB();
					ADOdb = ADOdb2;
					ADOdb1.Dispose();
					ADOdb1 = null;
					System.GC.Collect();
				}
				ADOdb.Create();
			}
			catch{}

		}

		/// <summary>
		/// Returns count bytes copied from startIndex, each XORed with Max_Channels (18). Running
		/// the result through again restores the input.
		/// </summary>
		private byte[] DeAndEncrypt(byte[] sourcebytes, int startIndex, int count)
		{
			byte[] bts = new byte[count];
			for(int i=0; i<count; i++)
			{
				bts[i] = (byte) ( sourcebytes[i + startIndex] ^ (byte) Max_Channels);
			}
			return bts;
		}
		/// <summary>
		/// Moves the single red light one panel per tick and bounces at the ends. Red at panel 0
		/// moves to panel 1 and sets Increasing, and red at the last panel moves back and clears
		/// it. The loop stops at the first red panel, and an empty list (after Exit) does nothing.
		/// </summary>
		private void progressbartimer_Tick(object sender, System.EventArgs e)
		{
			for(int i=0; i<panles.Count; i++)
			{
				if(((Panel)panles[i]).BackColor == Color.Red)
				{
					((Panel)panles[i]).BackColor = Color.Black;
					if(i == 0)
					{
						((Panel)panles[i+1]).BackColor = Color.Red;
						Increasing = true;
					}
					else if(i == panles.Count-1)
					{
						((Panel)panles[i-1]).BackColor = Color.Red;
						Increasing = false;
					}
					else 
					{
						if(Increasing)
						{
							((Panel)panles[i+1]).BackColor = Color.Red;							
						}
						else
						{
							((Panel)panles[i-1]).BackColor = Color.Red;
						}
					}
					break;
				}
			}

		}

		/// <summary>
		/// In auto mode a new start time is copied into the widget, and the auto timer is armed
		/// when channels exist. ValueChanged also fires when code changes Value, as Load, Setup and
		/// Start do.
		/// </summary>
		private void startdateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_recordWgt.m_AutoStart)
			{
				m_recordWgt.m_RecordStartTime = startdateTimePicker.Value;
				if(m_recordWgt.m_RecordChannels.Count > 0)
				{
					autoRecordtimer.Enabled = true;
				}
			}


		}
	
		/// <summary>
		/// Stop-time edits reach the widget only while an auto recording is running; otherwise the
		/// stored stop time is kept.
		/// </summary>
		private void stopdateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_recordWgt.m_RecordOn == true)
			{
				if(m_recordWgt.m_AutoStart)
				{
					m_recordWgt.m_RecordStopTime = stopdateTimePicker.Value;
					if(m_recordWgt.m_RecordChannels.Count > 0)
					{
						autoRecordtimer.Enabled = true;
					}
				}
			}	
		}

		public void RecordInfoCtlLanguageChange()
		{
			try
			{
				FileStream fs = new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
				// The reader opens the file a second time by path, which the FileShare.Read on fs
				// allows.
				StreamReader ms = new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", Encoding.Default);
				string LineContents ;
				string[] Spllitems;
				string desStr;
				int i;
				i = 1;
				while((LineContents=ms.ReadLine()) != null)
				{
					desStr = "";
					if(i>=5)
					{
						// Empty lines still count toward the line number, so the case numbers
						// match the file's physical lines.
						if(LineContents == "")
						{
							i++;
							continue;
						}
						Spllitems = LineContents.Split(',');
						desStr = Spllitems[MainForm.m_LanguageS.LanguageSelected];
					}

					switch(i)
					{
						case 5:
							deletebtn.Text = desStr;
							break;
						case 10:
							setupbtn.Text = desStr;
							break;
						case 248:
							iplabel.Text = desStr;
							break;
						case 249:
							channelslabel.Text = desStr;
							break;
						case 250:
							startlabel.Text = desStr;
							break;
						case 251:
							stoplabel.Text = desStr;
							break;
						case 252:
							activitylabel.Text = desStr;
							break;
						case 253:
							startbtn.Text = desStr;
							break;
						case 254:
							stopbtn.Text = desStr;
							break;
						case 255:
							m_texts[0] = desStr;
							break;
						case 256:
							m_texts[1] = desStr;
							break;
						case 257:
							m_texts[2] = desStr;
							break;
						case 258:
							m_texts[3] = desStr;
							break;

					}


					i++;
					if(i == 259)
						break;
				}

				if(fs != null)
					fs.Close();
				if(ms != null)
					ms.Close();

				// Manual is checked last, so it wins if both mode flags are set.
				if(m_recordWgt.m_AutoStart == true)
				{
					recordlabel.Text = m_texts[1];
				}
				if(m_recordWgt.m_ManualStart == true)
				{
					recordlabel.Text = m_texts[0];
				}

				if(m_recordWgt.m_RecordOn)
				{
					onofflabel.Text = m_texts[2];
				}
				else
				{
					onofflabel.Text = m_texts[3];
				}
			}
			catch
			{}

		}

		/// <summary>
		/// Appends one line to Log.dat: an MM/dd/yyyy HH:mm:ss stamp and the text, with each
		/// character written as its low byte in unpadded hex. "On" becomes "4F6E", and a character
		/// below 16 gives one digit, as a tab gives "9".
		/// </summary>
		private void WriteToLogFile(string log)
		{
			int i;
			string Text  = "";
			byte h;
			string hx;

			StreamWriter LogFile;

			LogFile = new System.IO.StreamWriter(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat", true);

			DateTime Now = System.DateTime.Now;
			// Prepend the date to the log event

			log = (Now.Month.ToString("D2") + "/" + Now.Day.ToString("D2") + 
				"/" + Now.Year.ToString("D4") + " " + 
				Now.Hour.ToString("D2") + ":" + Now.Minute.ToString("D2") + 
				":" + Now.Second.ToString("D2") + " ") + log;

			for ( i=0;i < log.Length;i++)
			{
				// The cast keeps only the low byte, so characters above 255 lose their high bits.
				h = (byte)log[i];
				hx = h.ToString("X");
				Text += hx;
			}
				LogFile.WriteLine(Text.ToString());
				LogFile.Flush();
				LogFile.Close();
				LogFile.Dispose();
				LogFile = null;

			// A copy also goes to the backup location when one is set and it is not the log
			// folder.
			if(MainForm.m_ActivityLogLocation != "" && MainForm.m_ActivityLogLocation != MainForm.APPLICATIONDATAFOLDER)
			{
				// A missing backup folder only shows a message; the main log line is already
				// written by then.
				if(!System.IO.Directory.Exists(MainForm.m_ActivityLogLocation))
				{
					System.Windows.Forms.MessageBox.Show(MainForm.m_ActivityLogLocation + " does not exist. Acvitity log can not write to the backup directory.");
				}
				else
				{
					LogFile = new System.IO.StreamWriter(MainForm.m_ActivityLogLocation + "\\Log.dat", true);
					LogFile.WriteLine(Text.ToString());
					LogFile.Flush();
					LogFile.Close();
					LogFile.Dispose();
					LogFile = null;
				}
			}
		}
		/// <summary>
		/// Reads the device clock over Modbus TCP port 502 and returns how many milliseconds to
		/// wait so the start falls on the device's next whole second, or -1 when no clock was read.
		/// Connection errors show a message. A failed connect leaves networkStream null, so the
		/// cleanup throws into the outer catch and -1 is returned.
		/// </summary>
		private int GetSyncTimeForDeviceAndPC()
		{
			int retval = -1;
			DateTime ManagerTime = new DateTime(1, 1, 1, 0, 0, 0, 0);
			TimeSpan tp = TimeSpan.Zero;
	
			try
			{


				byte[] reg = new byte[512];
				MyModbus m_MyModbus = new MyModbus();
				byte[] DataIn = new byte[2150];
				byte[] bytes = new byte[10];


				TcpClient newClient = null;

				Stream networkStream = null;

				System.Boolean Connected = false;

				try
				{
					newClient = new TcpClient();
			
					newClient.Connect(m_recordWgt.m_DevicePath, 502);

					networkStream = newClient.GetStream();
					Connected = true;
				}
				catch(Exception aex)
				{
					MessageBox.Show(aex.Message);
				}

				if(Connected == true)
				{
					int requiredDataLength = 17;

					reg[0] = 0;
					reg[1] = 18;
					reg[2] = 0;
					reg[3] = 0;
					reg[4] = 0;
					reg[5] = 6;
					reg[6] = 0;
					reg[7] = 4;

					reg[8] = 17;
					reg[9] = 45;

					reg[10] = 0x00;
					reg[11] = 18;


					int DataLength;
					DataLength = newClient.Available;
					// Bytes already waiting are read off first, so they don't mix with the reply
					// below.
					if(DataLength > 0)
					{
						networkStream.Read(DataIn, 0, DataLength);
					}


					// The round trip is timed from just before the request is sent.
					DateTime StatrtTime = System.DateTime.Now;



					try
					{
						networkStream.Write(reg, 0, 12);
					}
					catch(Exception aex)
					{
						MessageBox.Show("Machine " + m_recordWgt.m_DevicePath + ": " + aex.Message);

						networkStream.Flush();
						newClient.Close();
						networkStream.Close();
		
						networkStream.Dispose();
						m_MyModbus.Dispose();
						m_MyModbus = null;
						System.GC.Collect();

		
						return retval;
					}
					networkStream.Flush();
					// Pumps messages until the 17-byte reply is available. A reply still short after
					// 6 s, as long as the poller waits, leaves the clock unread: -1.
					while(true)
					{
						System.Windows.Forms.Application.DoEvents();
						DataLength = newClient.Available;
						if(DataLength < requiredDataLength)
						{
							if((System.DateTime.Now - StatrtTime).TotalSeconds > 6)
							{
								newClient.Close();
								return retval;
							}
							Thread.Sleep(1);
							continue;
						}
						else
						{
							break;
						}
					}
					// Reads everything available, which is at least 17 bytes once the wait has
					// passed.
					networkStream.Read(DataIn, 0, DataLength);

					// Bytes 9 to 12 and 13 to 16 are reversed before BitConverter reads them,
					// which on a little-endian machine yields their big-endian values. i1 is then
					// added as milliseconds and i2 as days to midnight of 1 January, year 1.
					bytes[0] = DataIn[12];
					bytes[1] = DataIn[11];
					bytes[2] = DataIn[10];
					bytes[3] = DataIn[9];
					uint i1 = BitConverter.ToUInt32(bytes, 0);

					bytes[0] = DataIn[16];
					bytes[1] = DataIn[15];
					bytes[2] = DataIn[14];
					bytes[3] = DataIn[13];
					uint i2 = BitConverter.ToUInt32(bytes, 0);

					ManagerTime = ManagerTime.AddDays(i2);
					ManagerTime = ManagerTime.AddMilliseconds(i1);

					DateTime EndTime = System.DateTime.Now;
					tp = EndTime - StatrtTime;

					reg[0] = 0;
					reg[1] = 0x01;
					reg[2] = 0;
					reg[3] = 0;
					reg[4] = 0;
					reg[5] = 6;
					reg[6] = 0;
					reg[7] = 4;

					reg[8] = 0;
					reg[9] = 0x01;

					reg[10] = 0x00;
					reg[11] = 0x01;

					// A second fixed 12-byte request is sent before the link closes, and no reply
					// is read.
					networkStream.Write(reg, 0, 12);
		
				}

			

				networkStream.Flush();
				newClient.Close();
				networkStream.Close();
		
				networkStream.Dispose();
				m_MyModbus.Dispose();
				m_MyModbus = null;

				System.GC.Collect();

				// Milliseconds until the device's next whole second, corrected by the millisecond
				// part of the round trip. A round trip of 120 ms and a device time of x.950 give
				// (120 + 950) % 1000 = 70, so 930 is returned. The result lies in 1 to 1000, and
				// whole seconds of the round trip are ignored.
				retval = 1000 - (tp.Milliseconds + ManagerTime.Millisecond)%1000;

			}
			catch{}

			return retval;
		}
	}
}
