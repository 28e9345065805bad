/*
 * A Windows Forms user control that shows an Iocomp trend plot with a toolbar for selecting,
 * stretching, zooming, data cursors and pausing, and that the user can drag around inside its
 * parent. The constructor builds the designer controls, then SetupPlot resets the plot to one time
 * x-axis, one shared y-axis, 18 traces, a data view and a channel data cursor, and then Trend_S is
 * filled with its timers. Double-clicking opens WidgetConfigDlg on this widget. On OK it copies
 * axes, timers, channels, labels and size from the dialog's own TrendWidget, keeping
 * Trend_S.Channel_S aligned by index with the plot's traces; on Abort the widget disposes itself.
 * The toolbar handlers share one static mode value, RotateTimer steps the y-axis through each
 * channel's stored range, and WidgetLanguageChange reloads tooltips from a CSV file in the
 * application folder.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Types;
using Iocomp.Instrumentation.Plotting;
using System.Threading;
using System.Data.OleDb;

namespace Navigator6000 {
public class TrendWidget : System.Windows.Forms.UserControl {

    #region Enums

    // Selection states for mouse button and toolbar
    public enum ButtonClick {
        /// <summary>
        /// Stored as an int in the static ToolBtnSelected. PEN marks the stretch (axes-zoom) mode
        /// and ZOOMWINDOW the zoom-box mode; these are the two modes the toolbar handlers switch
        /// off explicitly before starting another.
        /// </summary>
        SELECT,
        PEN,
        ZOOMOUT,
        ZOOMIN,
        ZOOMWINDOW,
        ZOOMALL
        }
	// Desired Chart display dimensions.
	public enum TrendSize {
		/// <summary>
		/// Pixel sizes applied to the whole widget after the dialog closes with OK, chosen by
		/// Trend_S.DisplayStyle. SmallWidth and MediumHeight are both 300, so these members are
		/// only read here through int casts and never compared as enum values.
		/// </summary>
		SmallWidth = 300,
		SmallHeight = 200,
		MediumWidth = 600,
		MediumHeight = 300,
		LargeWidth = 750,
		LargeHeight = 400
	}

	/// <summary>
	/// Ordinals 0, 1 and 2 match the DisplayStyle ints. Any other DisplayStyle value falls into the
	/// large-size branch after the dialog closes.
	/// </summary>
	public enum TrendStyle {
		SmallTrend,
		MediumTrend,
		LargeTrend
	}
	#endregion

	#region Structures
	/// <summary>
	/// Settings for one plotted trace. RotateTimer_Tick applies YMin and YMax to the shared y-axis
	/// when this channel's turn comes; for example, YMin 0 and YMax 150 give Min 0 and Span 150.
	/// </summary>
	public struct Channel_Struct {
		public string id;
		public string name;
		public bool useInternalAlarm;	// use internal alarm
		public float HAlarmSP;			// high alarm setpoint
		public float LAlarmSP;			// low alarm setpoint
		public Color AlarmColor;		// default alarm pen color
		public double YMin;				// ymin of Y axis of channel
		public double YMax;				// ymax of Y axis of channel
		public PlotPen PenAlarm;
		public string minName;			// minimum scaling channel name
		public string minId;			// minimum scaling id
		public string maxName;			// maximum scaling channel name
		public string maxId;			// maximum scaling id
		public bool useOPCItem;			// use tag name or OPC item
	}
	
	/// <summary>
	/// Copying this struct copies references: the channel list and the timers are shared with the
	/// original.
	/// </summary>
	public struct Trend_Struct {
		/// <summary>
		/// The double-click sync keeps entry i describing trendplot.Channels[i]: removals,
		/// replacements and appends are done at the same index in both lists.
		/// </summary>
		public List<Channel_Struct>	Channel_S;
		public string	DisplayName;
		public int	DisplayStyle;	// 0 = small, 1 = medium, 2 = large
		public System.Windows.Forms.Timer	UpdateRate;	// update rate of plot
		public System.Windows.Forms.Timer	CurrentTimer;	// current time or selected time
		public bool	RotateYAxes;
		public System.Windows.Forms.Timer	RotateTimer;
		/// <summary>
		/// Starts at -1 and is advanced by each rotate tick. zoomFitBtn_Click also uses it to pick
		/// the trace it fits the x-axis to.
		/// </summary>
		public int YAxesChannel;	// index of channel used to set y-axes for rotating y-axes
	}
	#endregion

	#region Public Member Variables
	/// <summary>
	/// Trend_S is a struct field, so its members are set in place through Trend_S. Changing a plain
	/// field on a local copy would not change the widget.
	/// </summary>
	public TrendWidget.Trend_Struct Trend_S;
	public bool	IsActivated;
	public bool IsDeleted;
	/// <summary>
	/// Holds ten fixed slots. The dialog sync copies label i of the dialog's widget into slot i,
	/// and slots with no source label stay null.
	/// </summary>
	public labelControl[] Labels;
    public TreeView m_serverTV;
    public string m_apppath;
	public int m_LanguageSelected;
	public int StartW, StartH;			//initial width and height
	public int TrendStartW, TrendStartH;//initial width and height
	public float LabelFontStartSize;	// initial font size of label
	public int LabelStartW, LabelStartH;// initial width and height
	#endregion
	#region Private Member Variables
	// Mouse down/up for dragging
	bool DragWidget;
	/// <summary>
	/// The mouse position inside panelTrend at the moment of the press. The drag handler subtracts
	/// it so the same point of the widget stays under the cursor.
	/// </summary>
	int WidgetMouseUp_X, WidgetMouseUp_Y;

	// toolbar
	public static int ToolBtnSelected;

	/// <summary>
	/// Handed on to WidgetConfigDlg when the widget is double-clicked.
	/// </summary>
	public string m_clientused = "";
	public bool m_ShowTimeBkMsg;
	// buffersize
	public int ChannelBufferSize = 4096;
	#endregion

	#region Designer variables
	public System.Windows.Forms.ToolTip toolTip1;
	public System.Windows.Forms.ContextMenu cursorchannelcontextMenu;
	public System.Windows.Forms.Panel panelTrend;
	public System.Windows.Forms.TextBox displaytextBox;
	private System.Windows.Forms.Panel buttonPanel1;
	public System.Windows.Forms.Button selectBtn;
	public System.Windows.Forms.Button stretchBtn;
	public System.Windows.Forms.Button zoomInBtn;
	public System.Windows.Forms.Button zoomOutBtn;
	public System.Windows.Forms.Button zoomWindowBtn;
	public System.Windows.Forms.Button zoomFitBtn;
	public System.Windows.Forms.Button cursorBtn;
	public System.Windows.Forms.Button toBeginningBtn;
	public System.Windows.Forms.Button toEndBtn;
	public System.Windows.Forms.Button goBtn;
	public System.Windows.Forms.Button pauseBtn;
	public Iocomp.Instrumentation.Plotting.Plot trendplot;

	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	#endregion

	#region Constructor / Destructors
	/// <summary>
	/// SetupPlot does not read Trend_S, so it can safely run before Trend_S is built below.
	/// </summary>
	public TrendWidget(string apppath, int languageSelected) {
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		
		// Setup the plot - call this after InitializeComponent 
		SetupPlot();

        m_apppath = apppath;
		m_LanguageSelected = languageSelected;
		IsActivated = false;
		IsDeleted = false;
		m_serverTV = null;

		// initial width and height
		StartW = 268;
		StartH = 176;
		TrendStartW = 372;	
		TrendStartH = 120;	
		LabelFontStartSize = (float) 8.25;
		LabelStartW = 52;
		LabelStartH = 16;
		// The field is static, so every TrendWidget shares one toolbar mode, and each new widget
		// resets it to SELECT. This includes the temporary widget created in the double-click
		// handler.
		ToolBtnSelected = (int) ButtonClick.SELECT;
		Labels = new labelControl[10];	// maximum 10 labels for trend

		// initialize trend structure
		Trend_S = new Trend_Struct();
		Trend_S.Channel_S = new List<Channel_Struct>();
		Trend_S.DisplayName = "Plot";
		Trend_S.DisplayStyle = 0;	// small
		// update rate of plot
		Trend_S.UpdateRate = new System.Windows.Forms.Timer();
		// The update timer ticks every 1000 ms and the current-time timer every 100 ms. Both start
		// enabled, but no Tick handler is attached to either one here.
		Trend_S.UpdateRate.Interval = 1000;
		Trend_S.UpdateRate.Enabled = true;
		// current time or selected time
		Trend_S.CurrentTimer = new System.Windows.Forms.Timer();
		Trend_S.CurrentTimer.Interval = 100;
		Trend_S.CurrentTimer.Enabled = true;
		// rotate y-axes
		Trend_S.RotateYAxes = false;
		Trend_S.RotateTimer = new System.Windows.Forms.Timer();
		Trend_S.RotateTimer.Interval = 1000;
		Trend_S.RotateTimer.Enabled = false;
		// The handler is attached once, here. The dialog sync therefore copies Enabled and
		// Interval onto this same timer instead of replacing it, which keeps the handler in place.
		Trend_S.RotateTimer.Tick += new EventHandler(RotateTimer_Tick);
		// Starting at -1 makes the first tick land on channel 0: -1 is not Count-1 (for example 2
		// with three channels), is not at least Count, and so is incremented to 0.
		Trend_S.YAxesChannel = -1;
	}

	// set the default trend object properties
	public void SetupPlot(){
		// Clears all five plot collections first, so calling this again rebuilds the default
		// layout from nothing. An exception partway through leaves a partial setup, and the empty
		// catch hides it.
		try{
			//Clear Chart
			trendplot.Channels.Clear();
			trendplot.XAxes.Clear();
			trendplot.YAxes.Clear();
			trendplot.DataViews.Clear();
			trendplot.DataCursors.Clear();

			// Modify various attributes of chart or trend axes etc. 

			// setup an X-Axis (SCALE DISPLAY BOTTOM)
			trendplot.XAxes.Add(new Iocomp.Classes.PlotXAxis());	// = X-Axes[0]
			// The x-axis uses date-time values measured in days, so 10.0/86400 is a ten-second
			// window.
			trendplot.XAxes[0].Span = 10.0/86400;
			trendplot.XAxes[0].ScaleDisplay.GeneratorAuto.MinorCount = 9;
			// A one-second major step with 9 minor ticks gives a minor tick every 0.1 s.
			trendplot.XAxes[0].ScaleDisplay.GeneratorAuto.DesiredIncrement = 1.0/86400;
			trendplot.XAxes[0].TitleText = "Time";
			trendplot.XAxes[0].Title.Visible = false;
			trendplot.XAxes[0].TextFormatting.Style = TextFormatDoubleStyle.DateTime;
			trendplot.XAxes[0].TextFormatting.DateTimeFormat = "(MM/dd/yy) HH:mm:ss";
			trendplot.XAxes[0].TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.Floating;
			trendplot.XAxes[0].Color = Color.Black;
			trendplot.XAxes[0].UserCanEdit = false;
			trendplot.XAxes[0].ContextMenuEnabled = false;

			// Setup a Y Axis ( SCALE DISPLAY LEFT ) YAxes[0]
			trendplot.YAxes.Add( new Iocomp.Classes.PlotYAxis() );
			trendplot.YAxes[0].TitleText = "";
			trendplot.YAxes[0].Title.Visible = false;
			trendplot.YAxes[0].UserCanEdit = false;
			trendplot.YAxes[0].TextFormatting.Style = TextFormatDoubleStyle.FixedPoint;
			trendplot.YAxes[0].TextFormatting.Precision = 1;	//1 digit after decimal point
			trendplot.YAxes[0].TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.Fixed;
			trendplot.YAxes[0].DockOrder = 0;		// order 0, channels will have y-axis X0
			trendplot.YAxes[0].ContextMenuEnabled = false;
			trendplot.YAxes[0].Tracking.Enabled = false;
			trendplot.YAxes[0].Color = Color.Black;

			//modify channel so that it uses the x and y axes
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[0]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[1]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[2]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[3]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[4]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[5]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[6]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[7]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[8]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[9]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[10]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[11]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[12]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[13]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[14]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[15]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[16]
			trendplot.Channels.Add(new PlotChannelTrace());		// Channels[17]
			// The bound must match the number of traces added above.
			for(int i=0; i<MainForm.MaxChannels; i++){
				trendplot.Channels[i].TitleText = "Channel " + (i+1).ToString();
				trendplot.Channels[i].Name = "Channel " + (i+1).ToString();
				trendplot.Channels[i].UserCanEdit = false;
				// Traces refer to their axes by Name. When an axis is renamed later, as the dialog
				// sync does for the y-axis, each trace's XAxisName and YAxisName must be set
				// again.
				trendplot.Channels[i].XAxisName = trendplot.XAxes[0].Name;
				trendplot.Channels[i].YAxisName = trendplot.YAxes[0].Name;
				// Field initializers run before the constructor body, so each trace gets a
				// 4096-point ring buffer. Changing ChannelBufferSize afterwards does not affect
				// traces that already exist.
				trendplot.Channels[i].RingBufferCount = ChannelBufferSize;
			}
			// Setup new Data View
			trendplot.DataViews.Add(new PlotDataView());
			trendplot.DataViews[0].UserCanEdit = false;
			trendplot.DataViews[0].FillInside.Brush.Visible = true;
			trendplot.DataViews[0].FillInside.Brush.SolidColor = Color.WhiteSmoke;
			trendplot.DataViews[0].CursorSelectMode = Cursors.Default;
			// trendplot_MouseDown checks this cursor's Visible flag to decide whether a
			// right-click shows the channel list.
			trendplot.DataCursors.Add(new PlotDataCursorChannel());
			trendplot.DataCursors.Channel[0].SnapToPoint = false;
			trendplot.DataCursors.Channel[0].UserCanEdit = false;
			trendplot.DataCursors.Channel[0].Color = Color.Yellow;
			trendplot.DataCursors.Channel[0].MasterControl = true;
			trendplot.DataCursors.Channel[0].Style = PlotDataCursorMultipleStyle.ValueXY;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowDeltaX = false;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowDeltaY = false;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowInverseDeltaX = false;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowInverseDeltaY = false;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowValueX = false;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowValueY = false;
			trendplot.DataCursors.Channel[0].StyleMenuItems.ShowValueXY = false;
			trendplot.DataCursors.Channel[0].Window.Size = 10;
			trendplot.DataCursors.Channel[0].ContextMenuEnabled = false;
		}
		catch{}
	}

	/// <summary>
	/// Disposes the designer container, which holds the tooltip. The Trend_S timers were created
	/// without a container, so this does not dispose them.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if( disposing ) {
			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#endregion

	#region Designer Generated Code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrendWidget));
            this.cursorchannelcontextMenu = new System.Windows.Forms.ContextMenu();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.selectBtn = new System.Windows.Forms.Button();
            this.stretchBtn = new System.Windows.Forms.Button();
            this.zoomInBtn = new System.Windows.Forms.Button();
            this.zoomOutBtn = new System.Windows.Forms.Button();
            this.zoomWindowBtn = new System.Windows.Forms.Button();
            this.zoomFitBtn = new System.Windows.Forms.Button();
            this.cursorBtn = new System.Windows.Forms.Button();
            this.toBeginningBtn = new System.Windows.Forms.Button();
            this.toEndBtn = new System.Windows.Forms.Button();
            this.goBtn = new System.Windows.Forms.Button();
            this.pauseBtn = new System.Windows.Forms.Button();
            this.panelTrend = new System.Windows.Forms.Panel();
            this.displaytextBox = new System.Windows.Forms.TextBox();
            this.buttonPanel1 = new System.Windows.Forms.Panel();
            this.trendplot = new Iocomp.Instrumentation.Plotting.Plot();
            this.panelTrend.SuspendLayout();
            this.buttonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectBtn
            // 
            this.selectBtn.BackColor = System.Drawing.Color.LightGray;
            this.selectBtn.Image = ((System.Drawing.Image)(resources.GetObject("selectBtn.Image")));
            this.selectBtn.Location = new System.Drawing.Point(0, 0);
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.Size = new System.Drawing.Size(24, 25);
            this.selectBtn.TabIndex = 0;
            this.toolTip1.SetToolTip(this.selectBtn, "Select");
            this.selectBtn.UseVisualStyleBackColor = false;
            this.selectBtn.Click += new System.EventHandler(this.selectBtn_Click);
            // 
            // stretchBtn
            // 
            this.stretchBtn.BackColor = System.Drawing.Color.LightGray;
            this.stretchBtn.Enabled = false;
            this.stretchBtn.Image = ((System.Drawing.Image)(resources.GetObject("stretchBtn.Image")));
            this.stretchBtn.Location = new System.Drawing.Point(26, 0);
            this.stretchBtn.Name = "stretchBtn";
            this.stretchBtn.Size = new System.Drawing.Size(24, 25);
            this.stretchBtn.TabIndex = 1;
            this.toolTip1.SetToolTip(this.stretchBtn, "Stretch");
            this.stretchBtn.UseVisualStyleBackColor = false;
            this.stretchBtn.Click += new System.EventHandler(this.stretchBtn_Click);
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomInBtn.Enabled = false;
            this.zoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn.Image")));
            this.zoomInBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.zoomInBtn.Location = new System.Drawing.Point(52, 0);
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(24, 25);
            this.zoomInBtn.TabIndex = 2;
            this.toolTip1.SetToolTip(this.zoomInBtn, "Zoom In");
            this.zoomInBtn.UseVisualStyleBackColor = false;
            this.zoomInBtn.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomOutBtn.Enabled = false;
            this.zoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn.Image")));
            this.zoomOutBtn.Location = new System.Drawing.Point(78, 0);
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(24, 25);
            this.zoomOutBtn.TabIndex = 3;
            this.toolTip1.SetToolTip(this.zoomOutBtn, "Zoom Out");
            this.zoomOutBtn.UseVisualStyleBackColor = false;
            this.zoomOutBtn.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // zoomWindowBtn
            // 
            this.zoomWindowBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomWindowBtn.Enabled = false;
            this.zoomWindowBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomWindowBtn.Image")));
            this.zoomWindowBtn.Location = new System.Drawing.Point(104, 0);
            this.zoomWindowBtn.Name = "zoomWindowBtn";
            this.zoomWindowBtn.Size = new System.Drawing.Size(24, 25);
            this.zoomWindowBtn.TabIndex = 4;
            this.toolTip1.SetToolTip(this.zoomWindowBtn, "Zoom Window");
            this.zoomWindowBtn.UseVisualStyleBackColor = false;
            this.zoomWindowBtn.Click += new System.EventHandler(this.zoomWindowBtn_Click);
            // 
            // zoomFitBtn
            // 
            this.zoomFitBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomFitBtn.Enabled = false;
            this.zoomFitBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomFitBtn.Image")));
            this.zoomFitBtn.Location = new System.Drawing.Point(130, 0);
            this.zoomFitBtn.Name = "zoomFitBtn";
            this.zoomFitBtn.Size = new System.Drawing.Size(24, 25);
            this.zoomFitBtn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.zoomFitBtn, "Zoom X-Axis to Fit");
            this.zoomFitBtn.UseVisualStyleBackColor = false;
            this.zoomFitBtn.Click += new System.EventHandler(this.zoomFitBtn_Click);
            // 
            // cursorBtn
            // 
            this.cursorBtn.BackColor = System.Drawing.Color.LightGray;
            this.cursorBtn.Image = ((System.Drawing.Image)(resources.GetObject("cursorBtn.Image")));
            this.cursorBtn.Location = new System.Drawing.Point(156, 0);
            this.cursorBtn.Name = "cursorBtn";
            this.cursorBtn.Size = new System.Drawing.Size(24, 25);
            this.cursorBtn.TabIndex = 6;
            this.toolTip1.SetToolTip(this.cursorBtn, "Cursor");
            this.cursorBtn.UseVisualStyleBackColor = false;
            this.cursorBtn.Click += new System.EventHandler(this.cursorBtn_Click);
            // 
            // toBeginningBtn
            // 
            this.toBeginningBtn.BackColor = System.Drawing.Color.LightGray;
            this.toBeginningBtn.Image = ((System.Drawing.Image)(resources.GetObject("toBeginningBtn.Image")));
            this.toBeginningBtn.Location = new System.Drawing.Point(182, 0);
            this.toBeginningBtn.Name = "toBeginningBtn";
            this.toBeginningBtn.Size = new System.Drawing.Size(24, 25);
            this.toBeginningBtn.TabIndex = 7;
            this.toolTip1.SetToolTip(this.toBeginningBtn, "Go To Beginning");
            this.toBeginningBtn.UseVisualStyleBackColor = false;
            this.toBeginningBtn.Click += new System.EventHandler(this.toBeginningBtn_Click);
            // 
            // toEndBtn
            // 
            this.toEndBtn.BackColor = System.Drawing.Color.LightGray;
            this.toEndBtn.Image = ((System.Drawing.Image)(resources.GetObject("toEndBtn.Image")));
            this.toEndBtn.Location = new System.Drawing.Point(208, 0);
            this.toEndBtn.Name = "toEndBtn";
            this.toEndBtn.Size = new System.Drawing.Size(24, 25);
            this.toEndBtn.TabIndex = 8;
            this.toolTip1.SetToolTip(this.toEndBtn, "Go To End");
            this.toEndBtn.UseVisualStyleBackColor = false;
            this.toEndBtn.Click += new System.EventHandler(this.toEndBtn_Click);
            // 
            // goBtn
            // 
            this.goBtn.BackColor = System.Drawing.Color.LightGray;
            this.goBtn.Enabled = false;
            this.goBtn.Image = ((System.Drawing.Image)(resources.GetObject("goBtn.Image")));
            this.goBtn.Location = new System.Drawing.Point(234, 0);
            this.goBtn.Name = "goBtn";
            this.goBtn.Size = new System.Drawing.Size(24, 25);
            this.goBtn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.goBtn, "Go");
            this.goBtn.UseVisualStyleBackColor = false;
            this.goBtn.Visible = false;
            this.goBtn.Click += new System.EventHandler(this.goBtn_Click);
            // 
            // pauseBtn
            // 
            this.pauseBtn.BackColor = System.Drawing.Color.LightGray;
            this.pauseBtn.Image = ((System.Drawing.Image)(resources.GetObject("pauseBtn.Image")));
            this.pauseBtn.Location = new System.Drawing.Point(234, 0);
            this.pauseBtn.Name = "pauseBtn";
            this.pauseBtn.Size = new System.Drawing.Size(24, 25);
            this.pauseBtn.TabIndex = 4;
            this.toolTip1.SetToolTip(this.pauseBtn, "Pause");
            this.pauseBtn.UseVisualStyleBackColor = false;
            this.pauseBtn.Click += new System.EventHandler(this.pauseBtn_Click);
            // 
            // panelTrend
            // 
            this.panelTrend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTrend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTrend.Controls.Add(this.displaytextBox);
            this.panelTrend.Controls.Add(this.buttonPanel1);
            this.panelTrend.Controls.Add(this.trendplot);
            this.panelTrend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelTrend.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.panelTrend.Location = new System.Drawing.Point(0, 0);
            this.panelTrend.Name = "panelTrend";
            this.panelTrend.Size = new System.Drawing.Size(300, 200);
            this.panelTrend.TabIndex = 14;
            this.panelTrend.DoubleClick += new System.EventHandler(this.panelTrend_DoubleClick);
            this.panelTrend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTrend_MouseMove);
            this.panelTrend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTrend_MouseDown);
            this.panelTrend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTrend_MouseUp);
            // 
            // displaytextBox
            // 
            this.displaytextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.displaytextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.displaytextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.displaytextBox.Location = new System.Drawing.Point(128, 182);
            this.displaytextBox.Name = "displaytextBox";
            this.displaytextBox.Size = new System.Drawing.Size(24, 13);
            this.displaytextBox.TabIndex = 2;
            this.displaytextBox.Text = "Plot";
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonPanel1.Controls.Add(this.selectBtn);
            this.buttonPanel1.Controls.Add(this.stretchBtn);
            this.buttonPanel1.Controls.Add(this.zoomInBtn);
            this.buttonPanel1.Controls.Add(this.zoomOutBtn);
            this.buttonPanel1.Controls.Add(this.zoomWindowBtn);
            this.buttonPanel1.Controls.Add(this.zoomFitBtn);
            this.buttonPanel1.Controls.Add(this.cursorBtn);
            this.buttonPanel1.Controls.Add(this.toBeginningBtn);
            this.buttonPanel1.Controls.Add(this.toEndBtn);
            this.buttonPanel1.Controls.Add(this.goBtn);
            this.buttonPanel1.Controls.Add(this.pauseBtn);
            this.buttonPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonPanel1.Location = new System.Drawing.Point(0, 2);
            this.buttonPanel1.Name = "buttonPanel1";
            this.buttonPanel1.Size = new System.Drawing.Size(258, 26);
            this.buttonPanel1.TabIndex = 1;
            // 
            // trendplot
            // 
            ((Iocomp.Classes.ControlBase)(this.trendplot)).LoadingBegin();
            this.trendplot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trendplot.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trendplot.ContextMenusEnabled = false;
            this.trendplot.Location = new System.Drawing.Point(0, 32);
            this.trendplot.Name = "trendplot";
            this.trendplot.Size = new System.Drawing.Size(300, 144);
            this.trendplot.TabIndex = 0;
            this.trendplot.UpdateFrameRate = 50;
            this.trendplot.DoubleClick += new System.EventHandler(this.panelTrend_DoubleClick);
            this.trendplot.Click += new System.EventHandler(this.trendplot_Click);
            this.trendplot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trendplot_MouseDown);
            ((Iocomp.Classes.ControlBase)(this.trendplot)).LoadingEnd();
            // 
            // TrendWidget
            // 
            this.Controls.Add(this.panelTrend);
            this.Name = "TrendWidget";
            this.Size = new System.Drawing.Size(300, 200);
            this.panelTrend.ResumeLayout(false);
            this.panelTrend.PerformLayout();
            this.buttonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
		#region Widget Methods
		// Standard Mouse Methods
		private void panelTrend_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Dragging is allowed only when the widget has a parent and that parent is not the
			// configuration dialog. The parent is identified by its full type name as a string.
			if(this == null) return;
			// Get Parent of Container Widget
			Control C = this.Parent;
			if(C == null) return;

			string ParentType = C.GetType().ToString();
			if(ParentType == "Navigator6000.WidgetConfigDlg") return;

			DragWidget = true;
			// Remembers where in the panel the press happened, for the move handler.
			WidgetMouseUp_X = e.X;
			WidgetMouseUp_Y = e.Y;
		}

		/// <summary>
		/// Applies the same parent checks as the press handler, then ends any drag.
		/// </summary>
		private void panelTrend_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(this == null) return;
			// Get Parent of Container Widget
			Control C = this.Parent;
			if(C == null) return;

			string ParentType = C.GetType().ToString();
			if(ParentType == "Navigator6000.WidgetConfigDlg") return;

			// The mouse button was released - stop dragging.
			DragWidget = false;
		}

		private void panelTrend_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(this == null) return;
			// Get Parent of Container Widget
			Control C = this.Parent;
			if(C == null) return;

			string ParentType = C.GetType().ToString();
			if(ParentType == "Navigator6000.WidgetConfigDlg") return;

			if(DragWidget){
				// Moves the widget by how far the cursor has moved from the press point. For
				// example, pressed at X 20 with Left 100, a move to X 30 gives 30+100-20, so Left
				// becomes 110.
				int mouseX = e.X + this.Left - WidgetMouseUp_X;
				int mouseY = e.Y + this.Top - WidgetMouseUp_Y;
				this.Left = mouseX;
				this.Top = mouseY;
			}
		}

		/// <summary>
		/// Opens the configuration dialog and copies its results back onto this widget. The dialog
		/// is not offered inside the dialog itself or inside the panel named realtimeviewtoppanel.
		/// </summary>
		private void panelTrend_DoubleClick(object sender, System.EventArgs e){
			try{
				Control C;			// container
				int i, j;

				C = this.Parent;	// the panel
				string parentType = C.GetType().ToString();

				// don't show configuration menu if widget is printed widget
				// or in the widget configuration dialog
				if(parentType == "Navigator6000.WidgetConfigDlg") return;
				if(parentType == "System.Windows.Forms.Panel"){
					if(((Panel) C).Name == "realtimeviewtoppanel") return;
				}

				TrendWidget tWidget = new TrendWidget(m_apppath, m_LanguageSelected);
				// The dialog is given this widget. OK means "apply the dialog's settings" and
				// Abort means "delete this widget"; any other result only disposes the dialog.
				WidgetConfigDlg m_widgetDlg = new WidgetConfigDlg(this);
				m_widgetDlg.m_clientused = m_clientused;
				m_widgetDlg.WidgetType = (int) WidgetConfigDlg.Widget.Trend;
				DialogResult result = m_widgetDlg.ShowDialog();

				// Save changes made to channel object?
				if (result == DialogResult.OK){
					// set where the charts info stored;
					tWidget = m_widgetDlg.m_trendTabCtl.m_trendWidget;
					TrendWidget.Trend_Struct tWidgetStruct = tWidget.Trend_S;
					// charts in trend dialog
					Plot aplot = (Plot) tWidget.trendplot;

					// set y-axes min, span, and name from the dialog's plot
					trendplot.YAxes[0].Min = aplot.YAxes[0].Min;
					trendplot.YAxes[0].Span = aplot.YAxes[0].Span;
					trendplot.YAxes[0].Name = aplot.YAxes[0].Name;

					// set the trend structure							
					Trend_S.DisplayName = tWidgetStruct.DisplayName;
					displaytextBox.Size = tWidget.displaytextBox.Size;
					// Values are copied onto this widget's existing timers rather than swapping in
					// the dialog's timer objects, which are disposed at the end.
					Trend_S.UpdateRate.Enabled = tWidgetStruct.UpdateRate.Enabled;
					Trend_S.UpdateRate.Interval = tWidgetStruct.UpdateRate.Interval;
					Trend_S.CurrentTimer.Interval = tWidgetStruct.CurrentTimer.Interval;
					Trend_S.RotateYAxes = tWidgetStruct.RotateYAxes;
					Trend_S.RotateTimer.Enabled = tWidgetStruct.RotateTimer.Enabled;
					Trend_S.RotateTimer.Interval = tWidgetStruct.RotateTimer.Interval;
					Trend_S.YAxesChannel = tWidgetStruct.YAxesChannel;
					Trend_S.DisplayStyle = tWidgetStruct.DisplayStyle;

					// set channels of objects
					bool foundflag = false;
					if(aplot.Channels.Count == 0){
						if(trendplot.Channels.Count > 0){
							while(trendplot.Channels.Count > 0) {
								trendplot.Channels.RemoveAt(0);
								if(Trend_S.Channel_S.Count > 0) Trend_S.Channel_S.RemoveAt(0);
							}
						}							
					}
					else{
						for(i = 0; i < trendplot.Channels.Count; i++) {
							foundflag = false;
							for(j = 0; j < aplot.Channels.Count; j++) {
								if(trendplot.Channels[i].Name == aplot.Channels[j].Name) {
									foundflag = true;
									break;
								}
							}
							if(foundflag == false) {
								// Removing at i shifts the next trace down into slot i, so i--
								// makes the loop check that slot again. With traces A,B,C and only
								// C kept, both A and B are removed at index 0.
								trendplot.Channels.RemoveAt(i);
								if(i < Trend_S.Channel_S.Count) Trend_S.Channel_S.RemoveAt(i);
								i--;
							}
						}
					}

					// If nothing survived the first pass, rebuild every trace and Channel_S entry
					// from the dialog in its order. In this branch PenAlarm is not among the
					// copied fields.
					if(trendplot.Channels.Count == 0){
						for(i=0; i<aplot.Channels.Count; i++){
							trendplot.Channels.Add(new PlotChannelTrace());
							trendplot.Channels[i].TitleText = aplot.Channels[i].TitleText;
							trendplot.Channels[i].Name = aplot.Channels[i].Name;
							trendplot.Channels[i].UserCanEdit = aplot.Channels[i].UserCanEdit;
							trendplot.Channels[i].XAxisName = trendplot.XAxes[0].Name;
							trendplot.Channels[i].YAxisName = trendplot.YAxes[0].Name;
							trendplot.Channels[i].RingBufferCount = aplot.Channels[i].RingBufferCount;

							trendplot.Channels.Trace[i].DrawCustomDataPointAttributes = true;
							trendplot.Channels.Trace[i].Markers.Visible = aplot.Channels.Trace[i].Markers.Visible;
							trendplot.Channels.Trace[i].Markers.Style = aplot.Channels.Trace[i].Markers.Style;
							trendplot.Channels.Trace[i].Markers.Size = aplot.Channels.Trace[i].Markers.Size;
							trendplot.Channels.Trace[i].Trace.Style = aplot.Channels.Trace[i].Trace.Style;
							trendplot.Channels.Trace[i].Trace.Thickness = aplot.Channels.Trace[i].Trace.Thickness;
							trendplot.Channels.Trace[i].Trace.Color = aplot.Channels.Trace[i].Trace.Color;
							trendplot.Channels.Trace[i].Enabled = aplot.Channels.Trace[i].Enabled;
							trendplot.Channels.Trace[i].Visible = aplot.Channels.Trace[i].Visible;
							
							Channel_Struct aChannelStruct = new Channel_Struct();
							aChannelStruct.id = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).id;
							aChannelStruct.name = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).name;
							aChannelStruct.useInternalAlarm = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).useInternalAlarm;
							aChannelStruct.HAlarmSP = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).HAlarmSP;
							aChannelStruct.LAlarmSP = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).LAlarmSP;
							aChannelStruct.AlarmColor = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).AlarmColor;
							aChannelStruct.YMin = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).YMin;
							aChannelStruct.YMax = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).YMax;
							aChannelStruct.minId = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).minId;
							aChannelStruct.minName = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).minName;
							aChannelStruct.maxId = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).maxId;
							aChannelStruct.maxName = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).maxName;
							aChannelStruct.useOPCItem = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).useOPCItem;
							Trend_S.Channel_S.Add(aChannelStruct);
						}				
					}
					else{
						// Otherwise merge by name: an existing trace gets its Channel_S entry
						// replaced, and an unknown name gets a new trace and entry appended.
						for(i=0; i<aplot.Channels.Count; i++){
							foundflag = false;
							for(j = 0; j < trendplot.Channels.Count; j++) {
								if(aplot.Channels[i].Name == trendplot.Channels[j].Name) {
									foundflag = true;
									Trend_S.Channel_S[j] = tWidgetStruct.Channel_S[i];
									break;
								}
							}
							// When no name matched, the inner loop ends with j equal to the old
							// trace count, which is exactly the index of the trace added next. For
							// example, with 3 traces, j is 3 and the new trace becomes
							// Channels[3].
							if(foundflag == false) {
								trendplot.Channels.Add(new PlotChannelTrace());
								trendplot.Channels.Trace[j].DrawCustomDataPointAttributes = true;

								Channel_Struct aChannelStruct = new Channel_Struct();
								aChannelStruct.id = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).id;
								aChannelStruct.name = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).name;
								aChannelStruct.useInternalAlarm = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).useInternalAlarm;
								aChannelStruct.YMin = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).YMin;
								aChannelStruct.YMax = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).YMax;
								aChannelStruct.HAlarmSP = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).HAlarmSP;
								aChannelStruct.LAlarmSP = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).LAlarmSP;
								aChannelStruct.AlarmColor = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).AlarmColor;
								aChannelStruct.PenAlarm = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).PenAlarm;
								aChannelStruct.minId = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).minId;
								aChannelStruct.minName = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).minName;
								aChannelStruct.maxId = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).maxId;
								aChannelStruct.maxName = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).maxName;
								aChannelStruct.useOPCItem = ((TrendWidget.Channel_Struct) tWidgetStruct.Channel_S[i]).useOPCItem;
								Trend_S.Channel_S.Add(aChannelStruct);
							}
							
							// Both the matched and the newly added cases leave the target in slot
							// j, so the appearance is copied from dialog trace i to trace j.
							trendplot.Channels[j].TitleText = aplot.Channels[i].TitleText;
							trendplot.Channels[j].Name = aplot.Channels[i].Name;
							trendplot.Channels[j].UserCanEdit = aplot.Channels[i].UserCanEdit;
							trendplot.Channels[j].XAxisName = trendplot.XAxes[0].Name;
							trendplot.Channels[j].YAxisName = trendplot.YAxes[0].Name;
							
							trendplot.Channels.Trace[j].Markers.Visible = aplot.Channels.Trace[i].Markers.Visible;
							trendplot.Channels.Trace[j].Markers.Style = aplot.Channels.Trace[i].Markers.Style;
							trendplot.Channels.Trace[j].Markers.Size = aplot.Channels.Trace[i].Markers.Size;
							trendplot.Channels.Trace[j].Trace.Style = aplot.Channels.Trace[i].Trace.Style;
							trendplot.Channels.Trace[j].Trace.Thickness = aplot.Channels.Trace[i].Trace.Thickness;
							trendplot.Channels.Trace[j].Trace.Color = aplot.Channels.Trace[i].Trace.Color;
							trendplot.Channels.Trace[j].Enabled = aplot.Channels.Trace[i].Enabled;
							trendplot.Channels.Trace[j].Visible = aplot.Channels.Trace[i].Visible;
						}
					}

					// set the widget sizes
					if(Trend_S.DisplayStyle == (int) TrendStyle.SmallTrend){
						this.Width = (int) TrendSize.SmallWidth;
						this.Height = (int) TrendSize.SmallHeight;
					}
					else if(Trend_S.DisplayStyle == (int) TrendStyle.MediumTrend){
						this.Width = (int) TrendSize.MediumWidth;
						this.Height = (int) TrendSize.MediumHeight;
					}
					else{
						this.Width = (int) TrendSize.LargeWidth;
						this.Height = (int) TrendSize.LargeHeight;
					}

					// set the labels
					float ratio = (float) ((float) panelTrend.Width / (float) tWidget.panelTrend.Width);
					// Every existing label is removed from the panel and disposed before the
					// dialog's labels are copied in.
					for(i=0; i<Labels.Length; i++){
						// remove existing labels
						if(Labels[i] != null){
							Labels[i].m_Index = -1;
							Labels[i].m_Name = "";
							Labels[i].m_Id = "";
							Labels[i].m_Precision = 0;
							Labels[i].overangeMsg = "OverRange";
							panelTrend.Controls.Remove(Labels[i]);
							Labels[i].Dispose();
							Labels[i] = null;
						}
					}
					int newX = 0;
					int newY = 0;
					int offsetY = 0;
					for(i=0; i<tWidget.Labels.Length; i++){
						if(tWidget.Labels[i] != null){
							if(Labels[i] == null) Labels[i] = new labelControl();
							Labels[i].m_Index = tWidget.Labels[i].m_Index;
							Labels[i].m_Id = tWidget.Labels[i].m_Id;
							Labels[i].m_Name = tWidget.Labels[i].m_Name;
							Labels[i].m_Precision = tWidget.Labels[i].m_Precision;
							Labels[i].overangeMsg = tWidget.Labels[i].overangeMsg;

							newX = (int) (tWidget.Labels[i].Location.X*ratio);
							// A label above the dialog plot keeps its distance above this plot,
							// and one below keeps its distance below. A label that fits neither
							// test keeps the newY of the previous label, or 0 for the first.
							if(tWidget.Labels[i].Location.Y < tWidget.trendplot.Location.Y){
								offsetY = tWidget.trendplot.Location.Y - tWidget.Labels[i].Location.Y;
								newY = trendplot.Location.Y - offsetY;
							}
							if(tWidget.Labels[i].Location.Y+tWidget.Labels[i].Height > tWidget.trendplot.Location.Y + tWidget.trendplot.Height){
								offsetY = tWidget.Labels[i].Location.Y - (tWidget.trendplot.Location.Y + tWidget.trendplot.Height);
								newY = trendplot.Location.Y + trendplot.Height + offsetY;
							}
							Labels[i].Location = new Point(
								newX,
								newY
								);
							Labels[i].label.Font = tWidget.Labels[i].label.Font;
							Labels[i].label.Text = tWidget.Labels[i].label.Text;
							Labels[i].label.ForeColor = tWidget.Labels[i].label.ForeColor;
							Labels[i].Size = tWidget.Labels[i].Size;
							panelTrend.Controls.Add(Labels[i]);
						}
					}

					// set other attributes
					IsActivated = tWidget.IsActivated;
					IsDeleted = tWidget.IsDeleted;
					displaytextBox.Text = tWidget.displaytextBox.Text;
					// Places the caption's left edge at the horizontal middle of the plot, at its
					// current height.
					displaytextBox.Location = new Point(trendplot.Location.X + (trendplot.Width/2), displaytextBox.Location.Y);

					// dispose trend widget object
					tWidgetStruct.RotateTimer.Enabled = false;
					tWidgetStruct.RotateTimer.Dispose();
					tWidget.Trend_S = tWidgetStruct;
					tWidget.Dispose();
				}
				else if (result == DialogResult.Abort){
					// Delete Widget
					IsDeleted = true;
					for(i=0; i<this.Controls.Count; i++){
						this.Controls[i].Dispose();
					}
					// stop rotate timer
					Trend_S.RotateTimer.Enabled = false;
					Trend_S.RotateTimer.Dispose();
					this.Dispose();	// this should remove the widget from the realtimeview
				}
				m_widgetDlg.Dispose();
				GC.Collect();	// garbage collector
			}
			catch(Exception ex){
				string eer = ex.Message;
			}
		}

		/// <summary>
		/// Steps YAxesChannel through 0..Count-1 in a cycle and applies that channel's range to the
		/// shared y-axis. With 3 channels the sequence is 0, 1, 2, 0. With no channels, indexing
		/// throws and the catch leaves the axis unchanged.
		/// </summary>
		private void RotateTimer_Tick(object sender, System.EventArgs e){
			try{
				if(Trend_S.YAxesChannel == Trend_S.Channel_S.Count - 1) {
					Trend_S.YAxesChannel = 0;
				}
				else if(Trend_S.YAxesChannel >= Trend_S.Channel_S.Count) {
					Trend_S.YAxesChannel = 0;
				}
				else {
					Trend_S.YAxesChannel++;
				}
				trendplot.YAxes[0].Min = ((Channel_Struct) Trend_S.Channel_S[Trend_S.YAxesChannel]).YMin;
				trendplot.YAxes[0].Span = ((Channel_Struct) Trend_S.Channel_S[Trend_S.YAxesChannel]).YMax - ((Channel_Struct) Trend_S.Channel_S[Trend_S.YAxesChannel]).YMin;
			}
			catch{}
		}
		#endregion
		#region Trend chart's controls

		// button select
		private void selectBtn_Click(object sender, System.EventArgs e) {
			// The enabled state of the stretch and zoom-window buttons marks whether their mode is
			// off. Select turns both modes off, so both buttons are enabled again.
			stretchBtn.Enabled = true;
			zoomWindowBtn.Enabled = true;

			// handle moving stream, tracking, and pan buttons
			if(ToolBtnSelected == (int) ButtonClick.PEN) {
				// Leaving PEN mode first calls the adapter's axes-scroll action, and leaving
				// zoom-window mode calls its select action. The same pair of checks opens the zoom
				// and fit handlers below.
				trendplot.ToolBarAdapter.DoButtonClickAxesScroll();
			}
			else if(ToolBtnSelected == (int) ButtonClick.ZOOMWINDOW) {
				trendplot.ToolBarAdapter.DoButtonClickSelect();
			}
			ToolBtnSelected = (int) ButtonClick.SELECT;
			trendplot.Focus();
			trendplot.DataViews[0].CursorSelectMode = Cursors.Default;
		}

		// button stretch
		private void stretchBtn_Click(object sender, System.EventArgs e) {
			// If zoom-window mode is active (its button disabled), it is ended through select
			// before stretch mode starts.
			if(zoomWindowBtn.Enabled == false) {
				zoomWindowBtn.Enabled = true;
				trendplot.ToolBarAdapter.DoButtonClickSelect();
			}
			stretchBtn.Enabled = false;
			trendplot.ToolBarAdapter.DoButtonClickAxesZoom();	// needs to be called before others!!!
			ToolBtnSelected = (int) ButtonClick.PEN;
			trendplot.Focus();	// give focus to trend plot to trap arrow keys
			trendplot.DataViews[0].CursorSelectMode = Cursors.Cross;
		}

		// button go
		private void goBtn_Click(object sender, System.EventArgs e) {
			// Setting PEN first makes selectBtn_Click run the axes-scroll exit. The code below
			// then disables the zoom buttons that select had re-enabled.
			ToolBtnSelected = (int) ButtonClick.PEN;
			selectBtn_Click(sender, e);	// same process as selectBtn
			stretchBtn.Enabled = false;
			zoomInBtn.Enabled = false;
			zoomOutBtn.Enabled = false;
			zoomWindowBtn.Enabled = false;
			zoomFitBtn.Enabled = false;
			goBtn.Visible = false;
			goBtn.Enabled = false;
			pauseBtn.Visible = true;
			pauseBtn.Enabled = true;
			// Resume values are refreshed before x tracking is turned back on.
			trendplot.XAxes[0].Tracking.UpdateResumeValues();
			trendplot.YAxes[0].Tracking.UpdateResumeValues();
			trendplot.XAxes[0].Tracking.Enabled = true;
		}

		// button pause
		private void pauseBtn_Click(object sender, System.EventArgs e) {
			// Pausing stops x tracking and enables the zoom tools. Go and Pause sit at the same
			// spot on the toolbar, so only one of them is visible at a time.
			selectBtn_Click(sender, e);	// same process as selectBtn
			stretchBtn.Enabled = true;
			zoomInBtn.Enabled = true;
			zoomOutBtn.Enabled = true;
			zoomWindowBtn.Enabled = true;
			zoomFitBtn.Enabled = true;
			pauseBtn.Visible = false;
			pauseBtn.Enabled = false;
			goBtn.Visible = true;
			goBtn.Enabled = true;
			trendplot.XAxes[0].Tracking.Enabled = false;
		}

		// button zoomin
		private void zoomInBtn_Click(object sender, System.EventArgs e) {
			// Leaves the current mode in the same way as select, then starts zoom-in.
			if(ToolBtnSelected == (int) ButtonClick.PEN) {
				stretchBtn.Enabled = true;
				trendplot.ToolBarAdapter.DoButtonClickAxesScroll();				
			}
			else if(ToolBtnSelected == (int) ButtonClick.ZOOMWINDOW) {
				zoomWindowBtn.Enabled = true;
				trendplot.ToolBarAdapter.DoButtonClickSelect();
			}
			trendplot.ToolBarAdapter.DoButtonClickZoomIn();
			ToolBtnSelected = (int) ButtonClick.ZOOMIN;
			trendplot.Focus();
			trendplot.DataViews[0].CursorSelectMode = Cursors.Default;
		}

		// button zoomout
		private void zoomOutBtn_Click(object sender, System.EventArgs e) {
			if(ToolBtnSelected == (int) ButtonClick.PEN) {
				stretchBtn.Enabled = true;
				trendplot.ToolBarAdapter.DoButtonClickAxesScroll();				
			}
			else if(ToolBtnSelected == (int) ButtonClick.ZOOMWINDOW) {
				zoomWindowBtn.Enabled = true;
				trendplot.ToolBarAdapter.DoButtonClickSelect();
			}
			trendplot.ToolBarAdapter.DoButtonClickZoomOut();
			ToolBtnSelected = (int) ButtonClick.ZOOMOUT;
			trendplot.Focus();
			trendplot.DataViews[0].CursorSelectMode = Cursors.Default;
		}

		// button zoomwindow
		private void zoomWindowBtn_Click(object sender, System.EventArgs e) {
			// Only PEN mode needs to be left here; disabling the zoom-window button marks zoom-box
			// mode as active.
			if(ToolBtnSelected == (int) ButtonClick.PEN) {
				stretchBtn.Enabled = true;
				trendplot.ToolBarAdapter.DoButtonClickAxesScroll();				
			}
			zoomWindowBtn.Enabled = false;
			trendplot.ToolBarAdapter.DoButtonClickZoomBox();
			ToolBtnSelected = (int) ButtonClick.ZOOMWINDOW;
		}

		// button fit
		private void zoomFitBtn_Click(object sender, System.EventArgs e) {
			try{
				if(ToolBtnSelected == (int) ButtonClick.PEN) {
					stretchBtn.Enabled = true;
					trendplot.ToolBarAdapter.DoButtonClickAxesScroll();				
				}
				else if(ToolBtnSelected == (int) ButtonClick.ZOOMWINDOW) {
					zoomWindowBtn.Enabled = true;
					trendplot.ToolBarAdapter.DoButtonClickSelect();
				}
				// Fits the x-axis from the first point to the last point of the trace chosen by
				// YAxesChannel. If that index is out of range, for example still -1, or the trace
				// is empty, execution ends in the catch.
				trendplot.XAxes[0].Min = trendplot.Channels.Trace[Trend_S.YAxesChannel][0].X;
				trendplot.XAxes[0].Span = (trendplot.Channels.Trace[Trend_S.YAxesChannel].XMax) - (trendplot.Channels.Trace[Trend_S.YAxesChannel][0].X);
				trendplot.Focus();
				trendplot.DataViews[0].CursorSelectMode = Cursors.Default;
			}
			catch{}
		}

		// button cursor
		private void cursorBtn_Click(object sender, System.EventArgs e) {
			try{
				// Switches the plot's data cursor through the toolbar adapter.
				trendplot.ToolBarAdapter.DoButtonClickDataCursor();
			}
			catch{}
		}

		// trendplot click
		private void trendplot_Click(object sender, System.EventArgs e){
			// goBtn is disabled while live. In that state, a click on the plot turns x tracking
			// back on; while paused, a click keeps tracking off.
			if(goBtn.Enabled == false) {
				trendplot.XAxes[0].Tracking.Enabled = true;
				return;
			}
			trendplot.XAxes[0].Tracking.Enabled = false;
		}

		// trend plot mouse down
		private void trendplot_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			try{
				// Any channel list already in the panel is disposed, so at most one is kept open.
				foreach (Control aControl in panelTrend.Controls){
					// clean up context menu before create a new one -- allow only 1 context menu
					if (aControl is ChannelListCtl){
						aControl.Dispose();
					}
				}

				// right mouse down?
				if(e.Button == MouseButtons.Right && trendplot.DataCursors[0].Visible){	// show cursor channel choices
					// On a right-click with the data cursor visible, a list of all trace names is
					// shown at the click position.
					ChannelListCtl aChannelListCtl = new ChannelListCtl();
					aChannelListCtl.availableChannelsList.Items.Clear();
					for (int i=0; i<trendplot.Channels.Count; i++){
						aChannelListCtl.availableChannelsList.Items.Add(trendplot.Channels[i].Name);
					}
					aChannelListCtl.Location = new Point(e.X, e.Y);
					panelTrend.Controls.Add(aChannelListCtl);
					aChannelListCtl.BringToFront();
				}
			}
			catch{}
		}		

		// button begin
		private void toBeginningBtn_Click(object sender, System.EventArgs e) {
			try{
				// Moves the window so it starts at the first point of trace 0, keeping the current
				// span.
				if(trendplot.Channels.Trace[0].Count > 0){
					trendplot.XAxes[0].Min = trendplot.Channels.Trace[0][0].X;
				}
			}
			catch{}
		}

		// button end
		private void toEndBtn_Click(object sender, System.EventArgs e) {
			try{
				if(trendplot.Channels.Trace[0].Count > 0){
					// Places the window so it ends at the newest point. For example, a last X of
					// 12:00:30 with a 10 s span gives a window from 12:00:20 to 12:00:30.
					trendplot.XAxes[0].Min = trendplot.Channels.Trace[0].XMax - trendplot.XAxes[0].Span;
				}
			}
			catch{}
		}

		// end of trend chart's controls
		#endregion
		private void label1_Click(object sender, System.EventArgs e) {

		}

		/// <summary>
		/// Reads LANGUAGE.csv from the application folder and sets toolbar tooltips from the column
		/// numbered m_LanguageSelected. A row with too few cells throws, and the catch stops all
		/// further updates.
		/// </summary>
		public void WidgetLanguageChange() {
			try {		
				// This stream shares read access, which lets the StreamReader below open the same
				// file for reading at the same time.
				FileStream m_filter = new FileStream(m_apppath + "\\LANGUAGE.csv",
					FileMode.Open, FileAccess.Read, FileShare.Read);
				StreamReader m_reader = new StreamReader(m_apppath + "\\LANGUAGE.csv", Encoding.Default);
				//process Column Parameters
				int rowindx = 1;
				string aline;
				while((aline = m_reader.ReadLine()) != null) {
					string[] cells;
					string message = "";
					if(rowindx < 7) { 
						rowindx++; 
						continue;
					}
					// Blank lines still advance the row count, so each tooltip is tied to its
					// physical line number in the file.
					if(aline == "") { 
						rowindx++; 
						continue;
					}
					else {
						cells = aline.Split(',');
						// m_LanguageSelected is a zero-based column index into the comma-split
						// line; cells are not unquoted, so a comma inside a message splits it.
						message = cells[m_LanguageSelected];
					}
					switch(rowindx) {
						case 7:
							toolTip1.SetToolTip(zoomInBtn, message);
							break;
						case 8:
							toolTip1.SetToolTip(zoomOutBtn, message);
							break;
						case 9:
							toolTip1.SetToolTip(zoomWindowBtn, message);
							break;
						case 33:
							toolTip1.SetToolTip(selectBtn, message);
							break;
						case 34:
							toolTip1.SetToolTip(stretchBtn, message);
							break;
						case 35:
							toolTip1.SetToolTip(zoomFitBtn, message);
							break;
						case 36:
							toolTip1.SetToolTip(cursorBtn, message);
							break;
						case 37:
							toolTip1.SetToolTip(toBeginningBtn, message);
							break;
						case 38:
							toolTip1.SetToolTip(toEndBtn, message);
							break;
						// Rows 39 to 42 are read and split but set no tooltip.
						case 39:
							break;
						case 40:
							break;
						case 41:
							break;
						case 42:
							break;
						case 43:
							toolTip1.SetToolTip(goBtn, message);
							break;
						case 44:
							toolTip1.SetToolTip(pauseBtn, message);
							break;
					}
					rowindx++;
					// Reading stops after row 44, the last row that is used.
					if(rowindx >= 45)
						break;
				}
				// Both the stream and the reader are closed only on this normal path.
				if(m_filter != null) m_filter.Close();
				if(m_reader != null) m_reader.Close();
			}
			catch {
			}
		}
	}
}
