/*
 * Implements one channel's view: a plot of the channel's trace with a tool bar, a scroll bar,
 * buttons to jump between time blocks, read-only summary boxes and a drill-down grid. The
 * constructors build the plot's axes, cursor, annotations, two traces and labels in a fixed order,
 * and every handler afterwards reaches them by index. Tool buttons record the active mode in
 * BtnSelected and leave the previous mode through the plot's tool-bar adapter before they enter a
 * new one. Changes to the X or Y range move the scroll bar and, while SynchronizeWithMain is set,
 * are copied to the main plot. Printing saves plot state in PrintBefore, gives each page its own X
 * range in PrintPage and restores the state in PrintAfter, while grid double clicks swap the grid
 * between point, alarm, event and memo tables built from MainDataSet.
 */
namespace Navigator6000
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Iocomp.Instrumentation.Plotting;
    using Iocomp.Classes;
    using Iocomp.Types;
	#region Designer generated code
	/// <summary>
	/// The handlers read sample data from channelPlot.Channels.Trace[0] and Trace[1] and grid data
	/// from MainDataSet, and this class fills neither of them. Both must be loaded before the
	/// navigation, drill-down and print handlers can find anything.
	/// </summary>
	public class ChannelTabPageWidget : UserControl
	{
		#region Button click information
		/// <summary>
		/// Stored as an int in BtnSelected to record the active tool mode.
		/// </summary>
		public enum ButtonClick
		{
			/// <summary>
			/// SELECT is 0, which is also the default value of the BtnSelected field. A new widget
			/// therefore starts in Select mode as far as the tool handlers are concerned, even
			/// though no button has been clicked yet.
			/// </summary>
			SELECT = 0,
			PEN,
			ZOOMOUT,
			ZOOMIN,
			ZOOMWINDOW,
			ZOOMALL
		}
		#endregion
		#region Variables
		/// <summary>
		/// Public, so callers set the trace and alarm colours directly. The four-argument
		/// constructor resets both to empty Color values.
		/// </summary>
		public  ChannelsStruct			ChannelData;
		public struct ChannelsStruct
		{
			public Color	chanColor;
			public Color	alarmColor;
		}
        /// <summary>
        /// Holds plot state saved between PrintBefore and PrintAfter, plus the page-split settings
        /// used by PrintAdapter_PrintPage.
        /// </summary>
        public struct S_IndivitualGraphPrint
        {
            /// <summary>
            /// Counts PrintBefore calls since the last PrintAfter. Zero means no plot state is
            /// saved. Any other value means the saved colours and X range are waiting to be
            /// restored.
            /// </summary>
            public int printCount;
            public Color y_AxesColor;
            public double x_AxesMin;
            public double x_AxesMax;
            public Color x_AxesColor;
            /// <summary>
            /// Width in OLE days of each page's X range. PrintPage sets it on page 1 as (XMaximum -
            /// XMininum) / totalPages.
            /// </summary>
            public double splitSpan;
            /// <summary>
            /// Last page number whose X range was applied. A preview can call PrintPage again for
            /// the same number, and this value keeps the axis from moving a second time.
            /// </summary>
            public int prevPrintPage;
            /// <summary>
            /// True prints only the view on screen as one page. False cuts the range from XMininum
            /// to XMaximum into totalPages pages.
            /// </summary>
            public bool currentPage;
            /// <summary>
            /// Stored as a byte, so a split covers at most 255 pages. It is also the divisor for
            /// splitSpan.
            /// </summary>
            public byte totalPages;
            /// <summary>
            /// Set by the first PrintBefore and cleared by PrintAfter, which tells the print steps
            /// apart from normal viewing.
            /// </summary>
            public bool printPlot;
            /// <summary>
            /// Background colour that PrintBefore saves and PrintAfter puts back. It starts as
            /// WhiteSmoke, so a PrintAfter with no PrintBefore before it still sets a known colour.
            /// </summary>
            public Color plotBkColor;
            
        }

        /// <summary>
        /// Fixed en-US culture. It is used to parse grid time strings and to format floats for
        /// width measuring, so neither depends on the machine's regional settings.
        /// </summary>
        private IFormatProvider	DefaultCulture = new CultureInfo("en-US", false); 
		/// <summary>
		/// Time of the last grid mouse-down. ColumnTextBox_MouseDown compares against it to decide
		/// whether a click in a cell's text box completes a double click.
		/// </summary>
		private	DateTime        GridMouseDownTime;
		/// <summary>
		/// Screen position of the last grid mouse-down. channelGrid_DoubleClick hit-tests this
		/// point instead of the current cursor.
		/// </summary>
		private	Point           GridMousePosition;
		/// <summary>
		/// Number of decimals in the "F" format strings for cursor hints and drill-down labels. For
		/// example, 2 formats 3.14159 as 3.14.
		/// </summary>
		private int DecimalP;
		private DataSet				MainDataSet;
		private Plot				MainPlot;
		private int					Channel;
		/// <summary>
		/// Holds a ButtonClick value cast to int. Each tool handler reads it to leave the previous
		/// mode before it records its own.
		/// </summary>
		private int					BtnSelected;
        /// <summary>
        /// When true, X and Y range changes on this plot are copied to MainPlot. The constructor
        /// sets it false, so nothing is copied until a caller turns it on.
        /// </summary>
        public bool SynchronizeWithMain;
        public bool ShiftKeyDown;
        /// <summary>
        /// Bounds of the split-page print range, in OLE date days. PrintPage reads them only when
        /// currentPage is false.
        /// </summary>
        public double XMininum;
        public double XMaximum;
        public S_IndivitualGraphPrint m_IndivitualGraphPrintStuct;
		#endregion
        private DataGrid channelGrid;
        private TextBox averageTextBox;
        public Label averageLabel;
        private TextBox minTextBox;
        public Label minLabel;
        private TextBox maxTextBox;
        public Label maxLabel;
        private TextBox unitTextBox;
        public Label unitLabel;
        private TextBox tagTextBox;
        public Label tagLabel;
        private System.Windows.Forms.Panel btnPanel;
        public System.Windows.Forms.Button cursorBtn;
        public System.Windows.Forms.Button zoomFitBtn;
        public System.Windows.Forms.Button zoomWindowBtn;
        public System.Windows.Forms.Button zoomOutBtn;
        public System.Windows.Forms.Button zoomInBtn;
        public System.Windows.Forms.Button penBtn;
        public System.Windows.Forms.Button selectBtn;
        public Plot channelPlot;
        private ContextMenu channelCursorContextMenu;
        public MenuItem cursorXYmenu;
        public MenuItem cursorPeriodMenu;
        public MenuItem cursorPeakMenu;
        public Button toBeginningButton;
        public Button toEndButton;
        public System.Windows.Forms.ToolTip toolTip1;
        public HScrollBar graphhScrollBar;
        public Button prevtimeblockBtn;
        public Button nexttimeblockBtn;
        public MenuItem plotbkcolormenuItem;
        public MenuItem bkcolorSelectmenuItem;
        public MenuItem xColormenuItem;
        public MenuItem xColorSelectmenuItem;
        public Button btnOrigScale;
        public Button manualzoombtn;
        public Label graphdatelabel;
        public Label graphrealdatelabel;
        public Button zoomscalebtn;
        private System.ComponentModel.IContainer components;
		#region Constructors
		/// <summary>
		/// This constructor leaves MainDataSet and MainPlot null and Channel at 0.
		/// </summary>
		public ChannelTabPageWidget()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Initialize this Widget
			InitializeChannelTabPage();
            // Value-XY is checked at start to match the XY cursor style that
            // InitializeChannelTabPage gives DataCursors[0].
            cursorXYmenu.Checked = true;
            cursorPeakMenu.Checked = false;
            cursorPeriodMenu.Checked = false;
		}

		/// <summary>
		/// Fields are set before InitializeChannelTabPage because it names the trace after Channel.
		/// Channel is 1-based, since MainPlot Y axes are indexed by Channel - 1.
		/// </summary>
		public ChannelTabPageWidget(int decimalPoint, DataSet myDataSet, Plot myPlot, int channel)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
            // The menu items exist only after InitializeComponent has run, so their check marks
            // are set right after it. They match the XY cursor style that InitializeChannelTabPage
            // sets.
            cursorXYmenu.Checked = true;
            cursorPeakMenu.Checked = false;
            cursorPeriodMenu.Checked = false;
			
            DecimalP = decimalPoint;
			MainDataSet = myDataSet;
			MainPlot = myPlot;
			Channel = channel;
			// A fresh struct, so both colours start as the empty Color until a caller assigns
			// them.
			ChannelData = new ChannelsStruct();
            SynchronizeWithMain = false;
            ShiftKeyDown = false;
            // The starting sentinels put XMaximum below XMininum until real bounds are assigned.
            XMaximum = -999998;
            XMininum = 999998;
            // Print state starts as a single page showing the current view, with nothing saved,
            // printCount 0, and WhiteSmoke as the background to restore.
            m_IndivitualGraphPrintStuct = new S_IndivitualGraphPrint();
            m_IndivitualGraphPrintStuct.printCount = 0;
            m_IndivitualGraphPrintStuct.y_AxesColor = new System.Drawing.Color();
            m_IndivitualGraphPrintStuct.x_AxesMin = 0;
            m_IndivitualGraphPrintStuct.x_AxesMax = 0;
            m_IndivitualGraphPrintStuct.x_AxesColor = new System.Drawing.Color();
            m_IndivitualGraphPrintStuct.splitSpan = 0;
            m_IndivitualGraphPrintStuct.prevPrintPage = 0;
            m_IndivitualGraphPrintStuct.currentPage = true;
            m_IndivitualGraphPrintStuct.totalPages = 1;
            m_IndivitualGraphPrintStuct.printPlot = false;
            m_IndivitualGraphPrintStuct.plotBkColor = Color.WhiteSmoke;
			// Initialize this Widget
			InitializeChannelTabPage();
			// Set default properties
			channelPlot.DataCursors.Channel[0].ChannelName = "Channel " + Channel.ToString();
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Disposes the designer's component container, which owns toolTip1, before the base class
		/// disposes the child controls.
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
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Designer layout. It creates and places the controls, wires the click, mouse, key and
		/// scroll handlers and attaches the context menu to channelPlot. InitializeChannelTabPage
		/// later clears the plot's collections and rebuilds them.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelTabPageWidget));
            this.channelGrid = new System.Windows.Forms.DataGrid();
            this.averageTextBox = new System.Windows.Forms.TextBox();
            this.averageLabel = new System.Windows.Forms.Label();
            this.minTextBox = new System.Windows.Forms.TextBox();
            this.minLabel = new System.Windows.Forms.Label();
            this.maxTextBox = new System.Windows.Forms.TextBox();
            this.maxLabel = new System.Windows.Forms.Label();
            this.unitTextBox = new System.Windows.Forms.TextBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.tagTextBox = new System.Windows.Forms.TextBox();
            this.tagLabel = new System.Windows.Forms.Label();
            this.btnPanel = new System.Windows.Forms.Panel();
            this.zoomscalebtn = new System.Windows.Forms.Button();
            this.btnOrigScale = new System.Windows.Forms.Button();
            this.manualzoombtn = new System.Windows.Forms.Button();
            this.toEndButton = new System.Windows.Forms.Button();
            this.toBeginningButton = new System.Windows.Forms.Button();
            this.cursorBtn = new System.Windows.Forms.Button();
            this.zoomFitBtn = new System.Windows.Forms.Button();
            this.zoomWindowBtn = new System.Windows.Forms.Button();
            this.zoomOutBtn = new System.Windows.Forms.Button();
            this.zoomInBtn = new System.Windows.Forms.Button();
            this.penBtn = new System.Windows.Forms.Button();
            this.selectBtn = new System.Windows.Forms.Button();
            this.channelPlot = new Iocomp.Instrumentation.Plotting.Plot();
            this.channelCursorContextMenu = new System.Windows.Forms.ContextMenu();
            this.cursorXYmenu = new System.Windows.Forms.MenuItem();
            this.cursorPeriodMenu = new System.Windows.Forms.MenuItem();
            this.cursorPeakMenu = new System.Windows.Forms.MenuItem();
            this.plotbkcolormenuItem = new System.Windows.Forms.MenuItem();
            this.bkcolorSelectmenuItem = new System.Windows.Forms.MenuItem();
            this.xColormenuItem = new System.Windows.Forms.MenuItem();
            this.xColorSelectmenuItem = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.prevtimeblockBtn = new System.Windows.Forms.Button();
            this.nexttimeblockBtn = new System.Windows.Forms.Button();
            this.graphhScrollBar = new System.Windows.Forms.HScrollBar();
            this.graphdatelabel = new System.Windows.Forms.Label();
            this.graphrealdatelabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.channelGrid)).BeginInit();
            this.btnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelGrid
            // 
            this.channelGrid.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.channelGrid.DataMember = "";
            this.channelGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.channelGrid.Location = new System.Drawing.Point(263, 292);
            this.channelGrid.Name = "channelGrid";
            this.channelGrid.ReadOnly = true;
            this.channelGrid.Size = new System.Drawing.Size(612, 110);
            this.channelGrid.TabIndex = 25;
            this.channelGrid.DoubleClick += new System.EventHandler(this.channelGrid_DoubleClick);
            this.channelGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.channelGrid_MouseMove);
            this.channelGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.channelGrid_MouseDown);
            // 
            // averageTextBox
            // 
            this.averageTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.averageTextBox.BackColor = System.Drawing.Color.White;
            this.averageTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.averageTextBox.Location = new System.Drawing.Point(113, 380);
            this.averageTextBox.Name = "averageTextBox";
            this.averageTextBox.ReadOnly = true;
            this.averageTextBox.Size = new System.Drawing.Size(136, 21);
            this.averageTextBox.TabIndex = 24;
            // 
            // averageLabel
            // 
            this.averageLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.averageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.averageLabel.Location = new System.Drawing.Point(5, 380);
            this.averageLabel.Name = "averageLabel";
            this.averageLabel.Size = new System.Drawing.Size(104, 24);
            this.averageLabel.TabIndex = 23;
            this.averageLabel.Text = "Average:";
            // 
            // minTextBox
            // 
            this.minTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.minTextBox.BackColor = System.Drawing.Color.White;
            this.minTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minTextBox.Location = new System.Drawing.Point(113, 358);
            this.minTextBox.Name = "minTextBox";
            this.minTextBox.ReadOnly = true;
            this.minTextBox.Size = new System.Drawing.Size(136, 21);
            this.minTextBox.TabIndex = 22;
            // 
            // minLabel
            // 
            this.minLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.minLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minLabel.Location = new System.Drawing.Point(5, 358);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(104, 24);
            this.minLabel.TabIndex = 21;
            this.minLabel.Text = "Minimum:";
            // 
            // maxTextBox
            // 
            this.maxTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.maxTextBox.BackColor = System.Drawing.Color.White;
            this.maxTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxTextBox.Location = new System.Drawing.Point(113, 336);
            this.maxTextBox.Name = "maxTextBox";
            this.maxTextBox.ReadOnly = true;
            this.maxTextBox.Size = new System.Drawing.Size(136, 21);
            this.maxTextBox.TabIndex = 20;
            // 
            // maxLabel
            // 
            this.maxLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.maxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxLabel.Location = new System.Drawing.Point(5, 336);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(104, 24);
            this.maxLabel.TabIndex = 19;
            this.maxLabel.Text = "Maximum:";
            // 
            // unitTextBox
            // 
            this.unitTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.unitTextBox.BackColor = System.Drawing.Color.White;
            this.unitTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitTextBox.Location = new System.Drawing.Point(113, 314);
            this.unitTextBox.Name = "unitTextBox";
            this.unitTextBox.ReadOnly = true;
            this.unitTextBox.Size = new System.Drawing.Size(136, 21);
            this.unitTextBox.TabIndex = 18;
            // 
            // unitLabel
            // 
            this.unitLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.unitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitLabel.Location = new System.Drawing.Point(5, 314);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(104, 24);
            this.unitLabel.TabIndex = 17;
            this.unitLabel.Text = "Engineer Unit:";
            // 
            // tagTextBox
            // 
            this.tagTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tagTextBox.BackColor = System.Drawing.Color.White;
            this.tagTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagTextBox.Location = new System.Drawing.Point(113, 292);
            this.tagTextBox.Name = "tagTextBox";
            this.tagTextBox.ReadOnly = true;
            this.tagTextBox.Size = new System.Drawing.Size(136, 21);
            this.tagTextBox.TabIndex = 16;
            // 
            // tagLabel
            // 
            this.tagLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tagLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tagLabel.Location = new System.Drawing.Point(5, 292);
            this.tagLabel.Name = "tagLabel";
            this.tagLabel.Size = new System.Drawing.Size(104, 24);
            this.tagLabel.TabIndex = 15;
            this.tagLabel.Text = "Channel Tag:";
            // 
            // btnPanel
            // 
            this.btnPanel.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.btnPanel.Controls.Add(this.zoomscalebtn);
            this.btnPanel.Controls.Add(this.btnOrigScale);
            this.btnPanel.Controls.Add(this.manualzoombtn);
            this.btnPanel.Controls.Add(this.toEndButton);
            this.btnPanel.Controls.Add(this.toBeginningButton);
            this.btnPanel.Controls.Add(this.cursorBtn);
            this.btnPanel.Controls.Add(this.zoomFitBtn);
            this.btnPanel.Controls.Add(this.zoomWindowBtn);
            this.btnPanel.Controls.Add(this.zoomOutBtn);
            this.btnPanel.Controls.Add(this.zoomInBtn);
            this.btnPanel.Controls.Add(this.penBtn);
            this.btnPanel.Controls.Add(this.selectBtn);
            this.btnPanel.Location = new System.Drawing.Point(0, 0);
            this.btnPanel.Name = "btnPanel";
            this.btnPanel.Size = new System.Drawing.Size(374, 32);
            this.btnPanel.TabIndex = 14;
            // 
            // zoomscalebtn
            // 
            this.zoomscalebtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomscalebtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomscalebtn.Image")));
            this.zoomscalebtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zoomscalebtn.Location = new System.Drawing.Point(217, 0);
            this.zoomscalebtn.Name = "zoomscalebtn";
            this.zoomscalebtn.Size = new System.Drawing.Size(29, 28);
            this.zoomscalebtn.TabIndex = 36;
            this.zoomscalebtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.zoomscalebtn, "Zoom Scales");
            this.zoomscalebtn.UseVisualStyleBackColor = false;
            this.zoomscalebtn.Click += new System.EventHandler(this.zoomscalebtn_Click);
            // 
            // btnOrigScale
            // 
            this.btnOrigScale.BackColor = System.Drawing.Color.LightGray;
            this.btnOrigScale.Image = ((System.Drawing.Image)(resources.GetObject("btnOrigScale.Image")));
            this.btnOrigScale.Location = new System.Drawing.Point(341, 0);
            this.btnOrigScale.Name = "btnOrigScale";
            this.btnOrigScale.Size = new System.Drawing.Size(29, 28);
            this.btnOrigScale.TabIndex = 34;
            this.toolTip1.SetToolTip(this.btnOrigScale, "Original Scale");
            this.btnOrigScale.UseVisualStyleBackColor = false;
            this.btnOrigScale.Click += new System.EventHandler(this.btnOrigScale_Click);
            // 
            // manualzoombtn
            // 
            this.manualzoombtn.BackColor = System.Drawing.Color.LightGray;
            this.manualzoombtn.Image = ((System.Drawing.Image)(resources.GetObject("manualzoombtn.Image")));
            this.manualzoombtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.manualzoombtn.Location = new System.Drawing.Point(186, 0);
            this.manualzoombtn.Name = "manualzoombtn";
            this.manualzoombtn.Size = new System.Drawing.Size(29, 28);
            this.manualzoombtn.TabIndex = 35;
            this.manualzoombtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.manualzoombtn, "Manual Zoom");
            this.manualzoombtn.UseVisualStyleBackColor = false;
            this.manualzoombtn.Click += new System.EventHandler(this.manualzoombtn_Click);
            // 
            // toEndButton
            // 
            this.toEndButton.BackColor = System.Drawing.Color.LightGray;
            this.toEndButton.Image = ((System.Drawing.Image)(resources.GetObject("toEndButton.Image")));
            this.toEndButton.Location = new System.Drawing.Point(310, 0);
            this.toEndButton.Name = "toEndButton";
            this.toEndButton.Size = new System.Drawing.Size(29, 28);
            this.toEndButton.TabIndex = 33;
            this.toolTip1.SetToolTip(this.toEndButton, "Go to End");
            this.toEndButton.UseVisualStyleBackColor = false;
            this.toEndButton.Click += new System.EventHandler(this.toEndButton_Click);
            // 
            // toBeginningButton
            // 
            this.toBeginningButton.BackColor = System.Drawing.Color.LightGray;
            this.toBeginningButton.Image = ((System.Drawing.Image)(resources.GetObject("toBeginningButton.Image")));
            this.toBeginningButton.Location = new System.Drawing.Point(279, 0);
            this.toBeginningButton.Name = "toBeginningButton";
            this.toBeginningButton.Size = new System.Drawing.Size(29, 28);
            this.toBeginningButton.TabIndex = 32;
            this.toolTip1.SetToolTip(this.toBeginningButton, "Go to Beginning");
            this.toBeginningButton.UseVisualStyleBackColor = false;
            this.toBeginningButton.Click += new System.EventHandler(this.toBeginningButton_Click);
            // 
            // cursorBtn
            // 
            this.cursorBtn.BackColor = System.Drawing.Color.LightGray;
            this.cursorBtn.Image = ((System.Drawing.Image)(resources.GetObject("cursorBtn.Image")));
            this.cursorBtn.Location = new System.Drawing.Point(248, 0);
            this.cursorBtn.Name = "cursorBtn";
            this.cursorBtn.Size = new System.Drawing.Size(29, 28);
            this.cursorBtn.TabIndex = 8;
            this.cursorBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.cursorBtn, "Cursor");
            this.cursorBtn.UseVisualStyleBackColor = false;
            this.cursorBtn.Click += new System.EventHandler(this.cursorBtn_Click);
            // 
            // zoomFitBtn
            // 
            this.zoomFitBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomFitBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomFitBtn.Image")));
            this.zoomFitBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zoomFitBtn.Location = new System.Drawing.Point(155, 0);
            this.zoomFitBtn.Name = "zoomFitBtn";
            this.zoomFitBtn.Size = new System.Drawing.Size(29, 28);
            this.zoomFitBtn.TabIndex = 7;
            this.zoomFitBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.zoomFitBtn, "Zoom X-Axis to Fit");
            this.zoomFitBtn.UseVisualStyleBackColor = false;
            this.zoomFitBtn.Click += new System.EventHandler(this.zoomFitBtn_Click);
            // 
            // zoomWindowBtn
            // 
            this.zoomWindowBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomWindowBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomWindowBtn.Image")));
            this.zoomWindowBtn.Location = new System.Drawing.Point(124, 0);
            this.zoomWindowBtn.Name = "zoomWindowBtn";
            this.zoomWindowBtn.Size = new System.Drawing.Size(29, 28);
            this.zoomWindowBtn.TabIndex = 6;
            this.zoomWindowBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.zoomWindowBtn, "Zoom Window");
            this.zoomWindowBtn.UseVisualStyleBackColor = false;
            this.zoomWindowBtn.Click += new System.EventHandler(this.zoomWindowBtn_Click);
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn.Image")));
            this.zoomOutBtn.Location = new System.Drawing.Point(93, 0);
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(29, 28);
            this.zoomOutBtn.TabIndex = 5;
            this.zoomOutBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.zoomOutBtn, "Zoom Out");
            this.zoomOutBtn.UseVisualStyleBackColor = false;
            this.zoomOutBtn.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.BackColor = System.Drawing.Color.LightGray;
            this.zoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn.Image")));
            this.zoomInBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.zoomInBtn.Location = new System.Drawing.Point(62, 0);
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(29, 28);
            this.zoomInBtn.TabIndex = 4;
            this.zoomInBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.zoomInBtn, "Zoom In");
            this.zoomInBtn.UseVisualStyleBackColor = false;
            this.zoomInBtn.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // penBtn
            // 
            this.penBtn.BackColor = System.Drawing.Color.LightGray;
            this.penBtn.Image = ((System.Drawing.Image)(resources.GetObject("penBtn.Image")));
            this.penBtn.Location = new System.Drawing.Point(31, 0);
            this.penBtn.Name = "penBtn";
            this.penBtn.Size = new System.Drawing.Size(29, 28);
            this.penBtn.TabIndex = 3;
            this.toolTip1.SetToolTip(this.penBtn, "Stretch");
            this.penBtn.UseVisualStyleBackColor = false;
            this.penBtn.Click += new System.EventHandler(this.penBtn_Click);
            // 
            // selectBtn
            // 
            this.selectBtn.BackColor = System.Drawing.Color.LightGray;
            this.selectBtn.Image = ((System.Drawing.Image)(resources.GetObject("selectBtn.Image")));
            this.selectBtn.Location = new System.Drawing.Point(0, 0);
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.Size = new System.Drawing.Size(29, 28);
            this.selectBtn.TabIndex = 2;
            this.toolTip1.SetToolTip(this.selectBtn, "Select");
            this.selectBtn.UseVisualStyleBackColor = false;
            this.selectBtn.Click += new System.EventHandler(this.selectBtn_Click);
            // 
            // channelPlot
            // 
            this.channelPlot.LoadingBegin();
            this.channelPlot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.channelPlot.BackColor = System.Drawing.Color.WhiteSmoke;
            this.channelPlot.ContextMenu = this.channelCursorContextMenu;
            this.channelPlot.ForeColor = System.Drawing.Color.Black;
            this.channelPlot.Location = new System.Drawing.Point(0, 34);
            this.channelPlot.Name = "channelPlot";
            this.channelPlot.Size = new System.Drawing.Size(875, 240);
            this.channelPlot.TabIndex = 13;
            this.channelPlot.UpdateFrameRate = 50D;
            this.channelPlot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.channelPlot_MouseMove);
            this.channelPlot.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channelPlot_KeyUp);
            this.channelPlot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.channelPlot_KeyDown);
            this.channelPlot.LoadingEnd();
            // 
            // channelCursorContextMenu
            // 
            this.channelCursorContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cursorXYmenu,
            this.cursorPeriodMenu,
            this.cursorPeakMenu,
            this.plotbkcolormenuItem,
            this.xColormenuItem});
            // 
            // cursorXYmenu
            // 
            this.cursorXYmenu.Index = 0;
            this.cursorXYmenu.Text = "Value-XY";
            this.cursorXYmenu.Click += new System.EventHandler(this.cursorXYmenu_Click);
            // 
            // cursorPeriodMenu
            // 
            this.cursorPeriodMenu.Index = 1;
            this.cursorPeriodMenu.Text = "Period";
            this.cursorPeriodMenu.Click += new System.EventHandler(this.cursorPeriodMenu_Click);
            // 
            // cursorPeakMenu
            // 
            this.cursorPeakMenu.Index = 2;
            this.cursorPeakMenu.Text = "Peak-Peak";
            this.cursorPeakMenu.Click += new System.EventHandler(this.cursorPeakMenu_Click);
            // 
            // plotbkcolormenuItem
            // 
            this.plotbkcolormenuItem.Index = 3;
            this.plotbkcolormenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.bkcolorSelectmenuItem});
            this.plotbkcolormenuItem.Text = "Background Color";
            // 
            // bkcolorSelectmenuItem
            // 
            this.bkcolorSelectmenuItem.Index = 0;
            this.bkcolorSelectmenuItem.Text = "Select";
            this.bkcolorSelectmenuItem.Click += new System.EventHandler(this.bkcolorSelectmenuItem_Click);
            // 
            // xColormenuItem
            // 
            this.xColormenuItem.Index = 4;
            this.xColormenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.xColorSelectmenuItem});
            this.xColormenuItem.Text = "X-Axis Color";
            // 
            // xColorSelectmenuItem
            // 
            this.xColorSelectmenuItem.Index = 0;
            this.xColorSelectmenuItem.Text = "Select";
            this.xColorSelectmenuItem.Click += new System.EventHandler(this.xColorSelectmenuItem_Click);
            // 
            // prevtimeblockBtn
            // 
            this.prevtimeblockBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.prevtimeblockBtn.Location = new System.Drawing.Point(0, 274);
            this.prevtimeblockBtn.Name = "prevtimeblockBtn";
            this.prevtimeblockBtn.Size = new System.Drawing.Size(28, 17);
            this.prevtimeblockBtn.TabIndex = 63;
            this.prevtimeblockBtn.Text = "<<";
            this.toolTip1.SetToolTip(this.prevtimeblockBtn, "Previous");
            this.prevtimeblockBtn.Click += new System.EventHandler(this.prevtimeblockBtn_Click);
            // 
            // nexttimeblockBtn
            // 
            this.nexttimeblockBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.nexttimeblockBtn.Location = new System.Drawing.Point(847, 274);
            this.nexttimeblockBtn.Name = "nexttimeblockBtn";
            this.nexttimeblockBtn.Size = new System.Drawing.Size(28, 17);
            this.nexttimeblockBtn.TabIndex = 64;
            this.nexttimeblockBtn.Text = ">>";
            this.toolTip1.SetToolTip(this.nexttimeblockBtn, "Next");
            this.nexttimeblockBtn.Click += new System.EventHandler(this.nexttimeblockBtn_Click);
            // 
            // graphhScrollBar
            // 
            this.graphhScrollBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.graphhScrollBar.LargeChange = 1;
            this.graphhScrollBar.Location = new System.Drawing.Point(25, 274);
            this.graphhScrollBar.Name = "graphhScrollBar";
            this.graphhScrollBar.Size = new System.Drawing.Size(819, 17);
            this.graphhScrollBar.TabIndex = 26;
            this.graphhScrollBar.ValueChanged += new System.EventHandler(this.graphhScrollBar_ValueChanged);
            this.graphhScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.graphhScrollBar_Scroll);
            this.graphhScrollBar.MouseEnter += new System.EventHandler(this.graphhScrollBar_MouseEnter);
            // 
            // graphdatelabel
            // 
            this.graphdatelabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.graphdatelabel.AutoSize = true;
            this.graphdatelabel.Location = new System.Drawing.Point(740, 10);
            this.graphdatelabel.Name = "graphdatelabel";
            this.graphdatelabel.Size = new System.Drawing.Size(33, 13);
            this.graphdatelabel.TabIndex = 65;
            this.graphdatelabel.Text = "Date:";
            // 
            // graphrealdatelabel
            // 
            this.graphrealdatelabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.graphrealdatelabel.AutoSize = true;
            this.graphrealdatelabel.Location = new System.Drawing.Point(786, 10);
            this.graphrealdatelabel.Name = "graphrealdatelabel";
            this.graphrealdatelabel.Size = new System.Drawing.Size(65, 13);
            this.graphrealdatelabel.TabIndex = 66;
            this.graphrealdatelabel.Text = "12/08/2008";
            // 
            // ChannelTabPageWidget
            // 
            this.Controls.Add(this.graphrealdatelabel);
            this.Controls.Add(this.graphdatelabel);
            this.Controls.Add(this.nexttimeblockBtn);
            this.Controls.Add(this.prevtimeblockBtn);
            this.Controls.Add(this.graphhScrollBar);
            this.Controls.Add(this.channelGrid);
            this.Controls.Add(this.averageTextBox);
            this.Controls.Add(this.averageLabel);
            this.Controls.Add(this.minTextBox);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.maxTextBox);
            this.Controls.Add(this.maxLabel);
            this.Controls.Add(this.unitTextBox);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.tagTextBox);
            this.Controls.Add(this.tagLabel);
            this.Controls.Add(this.btnPanel);
            this.Controls.Add(this.channelPlot);
            this.Name = "ChannelTabPageWidget";
            this.Size = new System.Drawing.Size(880, 428);
            ((System.ComponentModel.ISupportInitialize)(this.channelGrid)).EndInit();
            this.btnPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// These accessors hand out the private text boxes and the grid. channelPlot is also a
		/// public field, so both routes reach the same Plot object.
		/// </summary>
		public Plot ChannelPlot()
		{
			return channelPlot;
		}

		public TextBox TagTextBox()
		{
			return tagTextBox;
		}
		
		public TextBox UnitTextBox()
		{
			return unitTextBox;
			
		}

		public TextBox MaxTextBox()
		{
			return maxTextBox;			
		}

		public TextBox MinTextBox()
		{
			return minTextBox;			
		}
		public TextBox AverageTextBox()
		{
			return averageTextBox;			
		}
        
		public DataGrid ChannelGrid()
		{
			return channelGrid;			
		}
		
		/// <summary>
		/// Rebuilds every plot collection in a fixed order. Later code addresses axes, cursors,
		/// annotations, channels and labels by index 0 or 1, so the order of the Add calls must
		/// stay as it is.
		/// </summary>
		private void InitializeChannelTabPage()
		{
			// Clear the collections
			channelPlot.Channels.Clear();
			channelPlot.XAxes.Clear();
			channelPlot.YAxes.Clear();
			channelPlot.DataViews.Clear();
			channelPlot.DataCursors.Clear();
			channelPlot.Annotations.Clear();
			channelPlot.Limits.Clear();
			channelPlot.Labels.Clear();
			
			// XAxes[0]
			channelPlot.XAxes.Add(new PlotXAxis());
			// X values are OLE dates in days. This span is 10 seconds (10 / 86400 days), and the
			// increment below is 1 second.
			channelPlot.XAxes[0].Span = 0.00011574074074074075; //Time
			// With a major tick every second, nine minor ticks split each second into ten steps of
			// 0.1 s.
			channelPlot.XAxes[0].ScaleDisplay.GeneratorAuto.MinorCount = 9;
			channelPlot.XAxes[0].ScaleDisplay.GeneratorAuto.DesiredIncrement = 0.000011574074074074075;
			channelPlot.XAxes[0].TitleText = "Time";
			channelPlot.XAxes[0].Title.Visible = false;
			// X values are OLE dates, so the labels are formatted as times of day and the date
			// part is not shown.
			channelPlot.XAxes[0].TextFormatting.Style = TextFormatDoubleStyle.DateTime;
			channelPlot.XAxes[0].TextFormatting.DateTimeFormat = "HH:mm:ss";
			channelPlot.XAxes[0].TextFormatting.PrecisionStyle = PrecisionStyle.MinDecimalDigits;
			channelPlot.XAxes[0].UserCanEdit = false;
			channelPlot.XAxes[0].ContextMenuEnabled = false;
            // The starting colour is a static on MainForm. PrintBefore saves whatever colour is
            // current and PrintAfter puts it back.
            channelPlot.XAxes[0].Color = MainForm.m_plotXAxesDefaultColor;

			// Every change to the X range runs XScaleRange_PropertyChanged. That handler moves the
			// scroll bar and, when synchronised, updates the main plot's X axis.
			channelPlot.XAxes[0].ScaleRange.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(XScaleRange_PropertyChanged);

			// YAxes[0]
			channelPlot.YAxes.Add(new PlotYAxis());
			// The Y title is taken from unitTextBox at the moment this runs.
			channelPlot.YAxes[0].TitleText = unitTextBox.Text;
			channelPlot.YAxes[0].Title.Visible = true;
			channelPlot.YAxes[0].UserCanEdit = false;
			channelPlot.YAxes[0].TextFormatting.Style = Iocomp.Types.TextFormatDoubleStyle.Decimal;
			channelPlot.YAxes[0].TextFormatting.PrecisionStyle = PrecisionStyle.Precision;
			channelPlot.YAxes[0].TextFormatting.Precision = 3;
			channelPlot.YAxes[0].DockOrder = 0;
			channelPlot.YAxes[0].Title.MarginOuter = 0.50;
			channelPlot.YAxes[0].Title.MarginSpacing = -1;
			channelPlot.YAxes[0].ContextMenuEnabled = false;
            
			// Y range changes run YScaleRange_PropertyChanged, which copies the range to this
			// channel's axis in MainPlot when synchronised.
			channelPlot.YAxes[0].ScaleRange.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(YScaleRange_PropertyChanged);

			// DataViews[0]
			channelPlot.DataViews.Add(new PlotDataView());
			channelPlot.DataViews[0].UserCanEdit = false;
			channelPlot.DataViews[0].FillInside.Brush.Visible = true;
            // The data view starts with the default arrow cursor. The pen tool switches it to a
            // cross, and the other tools switch it back.
            channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
			
            channelPlot.BackColor = MainForm.m_PlotDefaultBkColor;
			// The plot background and the data view fill start with the same colour. Later
			// background changes from the menu or from printing alter only the control's
			// BackColor.
			channelPlot.DataViews[0].FillInside.Brush.SolidColor = MainForm.m_PlotDefaultBkColor;

			// DataCursors[0]
			channelPlot.DataCursors.Add((PlotDataCursorBase) new PlotDataCursorChannel());
			channelPlot.DataCursors.Channel[0].SnapToPoint = false;
			channelPlot.DataCursors.Channel[0].UserCanEdit = false;
			channelPlot.DataCursors.Channel[0].Color = Color.Yellow;
			channelPlot.DataCursors.Channel[0].MasterControl = true;
			channelPlot.DataCursors.Channel[0].Style = PlotDataCursorMultipleStyle.XY;
			channelPlot.DataCursors.Channel[0].Window.Size = 10;
			channelPlot.DataCursors.Channel[0].ContextMenuEnabled = false;
			// For the PeriodX and PeakY styles, ChannelTabPageWidget_CustomizeHintText replaces
			// the hint text. In the XY style it leaves e.Text as the event supplies it.
			channelPlot.DataCursors.Channel[0].CustomizeHintText += new Iocomp.Delegates.PlotDataCursorCustomizeHintTextEventHandler(ChannelTabPageWidget_CustomizeHintText);

			channelPlot.DataCursors.Channel[0].Pointer1.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(CursorPointer1_PropertyChanged);

			// Annotations[0]
			channelPlot.Annotations.Add(new PlotAnnotationRectangle());
			// Annotations[0] is the drill-down highlight rectangle. The drill-down replaces these
			// starting sizes with one twelfth of the visible spans.
			channelPlot.Annotations[0].Width = 0.0000001;
			channelPlot.Annotations[0].Height = 0.004;
			channelPlot.Annotations[0].Visible = false;
			channelPlot.Annotations[0].UserCanEdit = false;

			// Annotations[1]
			channelPlot.Annotations.Add(new PlotAnnotationTextBox());
			// Annotations[1] is the drill-down text label, with a fixed size.
			// channelPlot_MouseMove shows it only while the mouse is over the highlight rectangle.
			channelPlot.Annotations[1].Width = 0.0000005;
			channelPlot.Annotations[1].Height = 0.003;
			channelPlot.Annotations.TextBox[1].FixedSize = true;
			channelPlot.Annotations.TextBox[1].Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			channelPlot.Annotations.TextBox[1].ForeColor = Color.Black;
			channelPlot.Annotations.TextBox[1].Fill.Brush.SolidColor = Color.LightYellow;
			channelPlot.Annotations[1].Visible = false;
			channelPlot.Annotations[1].UserCanEdit = false;

			// Channels[0]
			channelPlot.Channels.Add(new PlotChannelTrace());
			channelPlot.Channels[0].UserCanEdit = false;
			// The trace name matches the ChannelName the constructor gives the cursor, and
			// cursorBtn_Click copies it to the cursor again.
			channelPlot.Channels[0].Name = "Channel " + Channel.ToString();
			channelPlot.Channels[0].XAxisName = channelPlot.XAxes[0].Name;
			channelPlot.Channels[0].YAxisName = channelPlot.YAxes[0].Name;
			// Channels[1] shares both axes with Channels[0]. The drill-down reads values from it
			// where Channels[0] holds nulls.
			channelPlot.Channels.Trace[0].DrawCustomDataPointAttributes = true;
			// The handler reads DataCursors[0] and the context-menu items. This method has just
			// added the cursor, and InitializeComponent created the menu items.
			channelPlot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.channelPlot_MouseDown);
			
			// Channels[1]
			channelPlot.Channels.Add(new PlotChannelTrace());
			channelPlot.Channels[1].UserCanEdit = false;
			channelPlot.Channels[1].XAxisName = channelPlot.XAxes[0].Name;
			channelPlot.Channels[1].YAxisName = channelPlot.YAxes[0].Name;

			//Labels[0]
			channelPlot.Labels.Add(new PlotLabelBasic());
			// Labels[0] is the print header. PrintPage makes it visible and rewrites its first
			// line for each split page. Within this class only PrintPage changes its text.
			channelPlot.Labels[0].Visible = false;
			channelPlot.Labels[0].DockStyle = Iocomp.Types.PlotDockStyleAll.TopStack;
            channelPlot.Labels[0].DockSide = AlignmentQuadSide.Right;
			channelPlot.Labels[0].DockOrder = 0;
			channelPlot.Labels[0].TextLayout.AlignmentHorizontal.Style = StringAlignment.Near;
			channelPlot.Labels[0].Text = "";
			//Labels[1]
			channelPlot.Labels.Add(new PlotLabelBasic());
			// Labels[1] stays hidden and empty, because nothing in this class changes it after
			// this point.
			channelPlot.Labels[1].Visible = false;
			channelPlot.Labels[1].DockStyle = Iocomp.Types.PlotDockStyleAll.TopStack;
            channelPlot.Labels[1].DockSide = AlignmentQuadSide.Left;
			channelPlot.Labels[1].DockOrder = 0;
			channelPlot.Labels[1].TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
			channelPlot.Labels[1].Text = "";

			//Printing Events
			channelPlot.PrintAdapter.PrintPage += new Iocomp.Delegates.PrintPageEventHandler(PrintAdapter_PrintPage);
			channelPlot.PrintAdapter.PrintBefore += new Iocomp.Delegates.PrintEventHandler(PrintAdapter_PrintBefore);
			channelPlot.PrintAdapter.PrintAfter += new Iocomp.Delegates.PrintEventHandler(PrintAdapter_PrintAfter);
			
		}
        /// <summary>
        /// The background is restored even when printCount is 0, so it gets either the colour
        /// PrintBefore saved or the WhiteSmoke that the constructor stored.
        /// </summary>
        private void PrintAdapter_PrintAfter(System.Object sender, PrintEventArgs e)
        {
            //Restore colors
            try
            {
                channelPlot.BackColor = m_IndivitualGraphPrintStuct.plotBkColor ;

                // Restores the saved values only if PrintBefore ran, then resets the page-split
                // state for the next print.
                if (m_IndivitualGraphPrintStuct.printCount != 0)
                {
                    channelPlot.YAxes[0].Color = m_IndivitualGraphPrintStuct.y_AxesColor;
                    channelPlot.XAxes[0].Color = m_IndivitualGraphPrintStuct.x_AxesColor;
                    channelPlot.XAxes[0].Min = m_IndivitualGraphPrintStuct.x_AxesMin;
                    // Span is rebuilt from the saved Max and Min. This undoes the per-page ranges
                    // set by PrintPage. For example, a saved range of 0.50 to 0.60 restores Min
                    // 0.50 and Span 0.10.
                    channelPlot.XAxes[0].Span = m_IndivitualGraphPrintStuct.x_AxesMax - m_IndivitualGraphPrintStuct.x_AxesMin;
                    // With printCount back at zero, the next PrintBefore saves fresh values
                    // instead of keeping the old ones.
                    m_IndivitualGraphPrintStuct.printCount = 0;
                    m_IndivitualGraphPrintStuct.x_AxesMin = 0;
                    m_IndivitualGraphPrintStuct.x_AxesMax = 0;
                    m_IndivitualGraphPrintStuct.splitSpan = 0;
                    m_IndivitualGraphPrintStuct.prevPrintPage = 0;
                    m_IndivitualGraphPrintStuct.printPlot = false;
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// The first call saves axis colours, the X range and the background, then forces a white
        /// background with black axes for printing. printCount keeps later calls from overwriting
        /// the saved values.
        /// </summary>
        private void PrintAdapter_PrintBefore(System.Object sender, PrintEventArgs e)
        {
            try
            {
                if (m_IndivitualGraphPrintStuct.printCount == 0)
                {
                    m_IndivitualGraphPrintStuct.y_AxesColor = channelPlot.YAxes[0].Color;
                    channelPlot.YAxes[0].Color = Color.Black; //Temperarily changed back
                    // The X Min and Max are saved here because PrintPage overwrites both for every
                    // split page. PrintAfter needs the originals.
                    m_IndivitualGraphPrintStuct.x_AxesMin = channelPlot.XAxes[0].Min;
                    m_IndivitualGraphPrintStuct.x_AxesMax = channelPlot.XAxes[0].Max;
                    m_IndivitualGraphPrintStuct.x_AxesColor = channelPlot.XAxes[0].Color;
                    channelPlot.XAxes[0].Color = Color.Black; //Temperarily changed back
                    m_IndivitualGraphPrintStuct.printPlot = true;
                    m_IndivitualGraphPrintStuct.plotBkColor = channelPlot.BackColor;
                }
                m_IndivitualGraphPrintStuct.printCount++;

                //Set the graph back to white with black foreground
                channelPlot.BackColor = Color.White;
                channelPlot.ForeColor = Color.Black;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits the print across pages. With currentPage set, the visible view goes on one page.
        /// Otherwise the range from XMininum to XMaximum is cut into totalPages equal spans. For
        /// example, 3 hours over 3 pages gives 1 hour per page. XMininum and XMaximum must be set
        /// before printing, since their starting values are only sentinels.
        /// </summary>
        private void PrintAdapter_PrintPage(System.Object sender, PrintPageEventArgs e)
        {
            try
            {
                // With no samples there is nothing to split, so the handler returns before it
                // touches the axis or the header label.
                if (channelPlot.Channels.Trace[0].Count == 0)
                {
                    return;
                }
                // When the preview was started from the main form's print button, the page mode
                // and page count come from the main form's settings instead of this widget's own.
                if (MainForm.m_PrintPreviewFromPrintButton)
                {
                    m_IndivitualGraphPrintStuct.currentPage = MainForm.m_PlotPrintStuct.currentPage;
                    m_IndivitualGraphPrintStuct.totalPages = MainForm.m_PlotPrintStuct.totalPages;
                }

                if (m_IndivitualGraphPrintStuct.currentPage)
                {
                     channelPlot.Labels[0].Visible = true;
                     // One page only. The X axis keeps the range it has on screen.
                     e.HasMorePages = false;
                }
                else
                {
                     channelPlot.Labels[0].Visible = true;
                    if (e.PageNumber == 1)
                    {
                        m_IndivitualGraphPrintStuct.splitSpan = (XMaximum - XMininum) / m_IndivitualGraphPrintStuct.totalPages;
                    }

                    //PageNumber increased during preview
                    if (m_IndivitualGraphPrintStuct.prevPrintPage != e.PageNumber)
                    {

                        if (e.PageNumber == 1)
                        {
                            // On page 1, PageNumber - 1 is zero, so Min is set to XMininum itself.
                            channelPlot.XAxes[0].Min = XMininum + (m_IndivitualGraphPrintStuct.splitSpan * (e.PageNumber - 1));
                        }
                        else
                        {
                            // Each page after the first starts where the previous one ended, so
                            // the pages join with no gap or overlap.
                            channelPlot.XAxes[0].Min = channelPlot.XAxes[0].Max;
                            // subMin is the start time of the new page, converted back from the
                            // OLE date for the header text.
                            DateTime subMin = DateTime.FromOADate(channelPlot.XAxes[0].Min);
                            // Replaces only the first header line with the new page's start date.
                            // All later lines are copied unchanged.
                            string[] subText = channelPlot.Labels[0].Text.Split(MainForm.m_LineSeperator, StringSplitOptions.RemoveEmptyEntries);
                            channelPlot.Labels[0].Text = "Data Date:          " + MainForm.ReturnCorrectDateFormat(subMin) + "                       Unit Tag: " + MainForm.m_MaxMinChannelS.UnitTag + "\r\n";
                            channelPlot.Labels[0].Text += "\r\n";
                            for (int i = 1; i < subText.Length; i++)
                            {
                                channelPlot.Labels[0].Text += subText[i] + "\r\n";
                            }

                        }
                        // After Min is set, this span gives the page the range from Min to Min +
                        // splitSpan. The next page starts from that Max. For example, XMininum 0.5
                        // and splitSpan 0.1 give page 1 from 0.5 to 0.6 and page 2 from 0.6 to
                        // 0.7.
                        channelPlot.XAxes[0].Span = m_IndivitualGraphPrintStuct.splitSpan;
                        // Recording the page means a repeated call for the same page number skips
                        // the block above and leaves the range where it is.
                        m_IndivitualGraphPrintStuct.prevPrintPage = e.PageNumber;
                    }
                    // Clearing the shared flag on the last page stops the next print from using
                    // the main form's page settings.
                    if (e.PageNumber < m_IndivitualGraphPrintStuct.totalPages)
                    {
                        e.HasMorePages = true;
                    }
                    else //Last Page
                    {
                        e.HasMorePages = false;
                        MainForm.m_PrintPreviewFromPrintButton = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while splitting pages is shown in a message box with the exception
                // text.
                System.Windows.Forms.MessageBox.Show("Can't print indivitual channel graph. " + ex.Message);
            }
        }

        /// <summary>
        /// In PeriodX style, shows both pointer times and their difference as h:m:s:ms. In PeakY
        /// style, shows both Y values and their difference to DecimalP places. The difference is
        /// negative when Pointer2 lies before Pointer1.
        /// </summary>
        private void ChannelTabPageWidget_CustomizeHintText(System.Object sender, PlotDataCursorCustomizeHintTextEventArgs e)
        {
            // The sender is the cursor that raised the event. Its pointer positions are fractions
            // of the data view, and PercentToValue turns them into axis values.
            PlotDataCursorChannel pDataCursorChannel = (PlotDataCursorChannel)sender;
            if (channelPlot.DataCursors.Channel[0].Style == PlotDataCursorMultipleStyle.PeriodX)
            {
                double dblPlot1;
                DateTime dateTime1;
                DateTime dateTime2;
                TimeSpan ts;
                //Point - 1
                dblPlot1 = channelPlot.XAxes[0].PercentToValue(pDataCursorChannel.Pointer1.Position);
                dateTime1 = DateTime.FromOADate(dblPlot1);
                //Point - 2
                dblPlot1 = channelPlot.XAxes[0].PercentToValue(pDataCursorChannel.Pointer2.Position);
                dateTime2 = DateTime.FromOADate(dblPlot1);
                // Only Hours, Minutes, Seconds and Milliseconds are shown, each without padding. A
                // gap of 1 h 5 min 3.25 s appears as 1:5:3:250.
                ts = dateTime2 - dateTime1;
                // The format string stops at seconds, so the milliseconds are added after an extra
                // colon. For example, 0.125 s past 10:20:30 shows as 10:20:30:125.
                e.Text = "Point 1: " + dateTime1.ToString("MM/dd/yyyy HH:mm:ss") + ":" + dateTime1.Millisecond.ToString() +
                    "\r\nPoint 2: " + dateTime2.ToString("MM/dd/yyyy HH:mm:ss") + ":" + dateTime2.Millisecond.ToString() +
                    "\r\nDiff: " + ts.Hours.ToString() + ":" + ts.Minutes.ToString() + ":" + ts.Seconds.ToString() + ":" + ts.Milliseconds.ToString();
                return;
            }
            if (channelPlot.DataCursors.Channel[0].Style == PlotDataCursorMultipleStyle.PeakY)
            {
                double dblPlot1;
                double dblPlot2;
                double diff;
                //Point - 1;
                dblPlot1 = channelPlot.YAxes[0].PercentToValue(pDataCursorChannel.Pointer1.Position);
                dblPlot2 = channelPlot.YAxes[0].PercentToValue(pDataCursorChannel.Pointer2.Position);
                // For example, with DecimalP 2 and pointers at 1.5 and 3.25, the hint reads Point
                // 1: 1.50, Point 2: 3.25 and Diff: 1.75.
                diff = dblPlot2 - dblPlot1;
                e.Text = "Point 1: " + dblPlot1.ToString("F" + DecimalP.ToString()) +
                    "\r\nPoint 2: " + dblPlot2.ToString("F" + DecimalP.ToString()) +
                    "\r\nDiff: " + diff.ToString("F" + DecimalP.ToString());
            }
        }
        /// <summary>
        /// Before the context menu opens, the check marks are synced to the current cursor style.
        /// The style items are hidden while the cursor is off.
        /// </summary>
        private void channelPlot_MouseDown(object sender, MouseEventArgs e)
        {
            //Invoke menu for right mouse button
            if (e.Button == MouseButtons.Right)
            {
                if (channelPlot.DataCursors[0].Visible)
                {
                    cursorXYmenu.Visible = true;
                    cursorPeriodMenu.Visible = true;
                    cursorPeakMenu.Visible = true;
                    // Exactly one item is checked, matching the cursor's current Style. A style
                    // outside these three leaves the check marks as they were.
                    if (channelPlot.DataCursors.Channel[0].Style == PlotDataCursorMultipleStyle.XY)
                    {
                        cursorXYmenu.Checked = true;
                        cursorPeriodMenu.Checked = false;
                        cursorPeakMenu.Checked = false;
                    }
                    else if (channelPlot.DataCursors.Channel[0].Style == PlotDataCursorMultipleStyle.PeriodX)
                    {
                        cursorXYmenu.Checked = false;
                        cursorPeriodMenu.Checked = true;
                        cursorPeakMenu.Checked = false;
                    }
                    else if (channelPlot.DataCursors.Channel[0].Style == PlotDataCursorMultipleStyle.PeakY)
                    {
                        cursorXYmenu.Checked = false;
                        cursorPeriodMenu.Checked = false;
                        cursorPeakMenu.Checked = true;
                    }
                }
                else
                {
                    // Only the three style items are hidden. The background and X-axis colour
                    // items stay visible whether or not the cursor is on.
                    cursorXYmenu.Visible = false;
                    cursorPeriodMenu.Visible = false;
                    cursorPeakMenu.Visible = false;
                }
            }
        }
        #region Plot Buttons
		private void selectBtn_Click(object sender, EventArgs e)
		{
            // Of the tool buttons, only Select checks the login state first.
            if (IsUserLoggedOut())
            {
                // A logged-out user sees a message, and the tool mode and buttons stay as they
                // were.
                ShowReLoginMsg();
                return;
            }

            penBtn.Enabled = true;
            zoomWindowBtn.Enabled = true;
			// Each tool mode has to be left before another starts. PEN, which engaged axes zoom,
			// is left with DoButtonClickAxesScroll, and ZOOMWINDOW, which engaged the zoom box,
			// with DoButtonClickSelect. A disabled button marks the active mode.
			if (BtnSelected == (int)ButtonClick.PEN)
				channelPlot.ToolBarAdapter.DoButtonClickAxesScroll();
			if (BtnSelected == (int)ButtonClick.ZOOMWINDOW)
				channelPlot.ToolBarAdapter.DoButtonClickSelect();
			BtnSelected = (int)ButtonClick.SELECT;
            channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
			selectBtn.Enabled = false;
		}

		/// <summary>
		/// Unlike the zoom handlers, this one detects zoom-box mode by the zoom-window button's
		/// Enabled state rather than by BtnSelected.
		/// </summary>
		public void penBtn_Click(object sender, EventArgs e)
		{
			selectBtn.Enabled = true;
			// A disabled zoom-window button means the zoom box is active, so that mode is turned
			// off before axes zoom is engaged.
			if (!zoomWindowBtn.Enabled)
			{
				zoomWindowBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickSelect();
			}
			penBtn.Enabled = false;
			// Axes zoom is the library mode behind the Stretch tool. The other handlers leave it
			// by calling DoButtonClickAxesScroll when BtnSelected is PEN.
			channelPlot.ToolBarAdapter.DoButtonClickAxesZoom();
			BtnSelected = (int)ButtonClick.PEN;
			channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Cross;
		}

		/// <summary>
		/// ZoomIn and ZoomOut run through the tool-bar adapter once any pen or zoom-box mode has
		/// been left. Neither disables its own button, so each can be clicked again and again.
		/// </summary>
		private void zoomInBtn_Click(object sender, EventArgs e)
		{
			selectBtn.Enabled = true;
			if (BtnSelected == (int)ButtonClick.PEN)
			{
				penBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickAxesScroll();
			}
			if (BtnSelected == (int)ButtonClick.ZOOMWINDOW)
			{
				zoomWindowBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickSelect();
			}
			
			channelPlot.ToolBarAdapter.DoButtonClickZoomIn();
			BtnSelected = (int)ButtonClick.ZOOMIN;
			channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
		}

		private void zoomOutBtn_Click(object sender, EventArgs e)
		{
			selectBtn.Enabled = true;
			if (BtnSelected == (int)ButtonClick.PEN)
			{
				penBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickAxesScroll();
			}
			if (BtnSelected == (int)ButtonClick.ZOOMWINDOW)
			{
				zoomWindowBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickSelect();
			}

			channelPlot.ToolBarAdapter.DoButtonClickZoomOut();
			BtnSelected = (int)ButtonClick.ZOOMOUT;
			channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// No check for ZOOMWINDOW is needed here, because this button is disabled while that mode
		/// is active.
		/// </summary>
		private void zoomWindowBtn_Click(object sender, EventArgs e)
		{
			selectBtn.Enabled = true;
			if (BtnSelected == (int)ButtonClick.PEN)
			{
				penBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickAxesScroll();
			}

			zoomWindowBtn.Enabled = false;
			channelPlot.ToolBarAdapter.DoButtonClickZoomBox();
			BtnSelected = (int)ButtonClick.ZOOMWINDOW;
		}

		private void zoomFitBtn_Click(object sender, EventArgs e)
		{
			//Turn off Fit to appear
			zoomFitBtn.Enabled = false;
			selectBtn.Enabled = true;
			// Both drill-down annotations are hidden, so fitting the view also clears any
			// highlighted sample and its label.
			channelPlot.Annotations[0].Visible = false;
			channelPlot.Annotations[1].Visible = false;

			if (BtnSelected == (int)ButtonClick.PEN)
			{
				penBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickAxesScroll();
			}
			if (BtnSelected == (int)ButtonClick.ZOOMWINDOW)
			{
				zoomWindowBtn.Enabled = true;
				channelPlot.ToolBarAdapter.DoButtonClickSelect();
			}

			// Zoom-to-fit works on one recorded time block. A single block fits everything. A view
			// at or after the end of the last block shows the last block, and a view at or before
			// the start of the first block shows the first. Otherwise the first block whose start
			// or end lies after Min is shown.
			if (MainForm.m_TraceTimeFrame.Count == 1)
			{
				// With only one block, the library fits the whole X range of the data.
				channelPlot.XAxes[0].Tracking.ZoomToFitAll();
			}
			else if (channelPlot.XAxes[0].Min >= ((S_TraceTime)MainForm.m_TraceTimeFrame[MainForm.m_TraceTimeFrame.Count - 1]).end)
			{
				// For example, with Min 0.9 and a last block from 0.7 to 0.8, Min is past that
				// block's end, so the view becomes Min 0.7 with Span 0.1.
				channelPlot.XAxes[0].Min = ((S_TraceTime)MainForm.m_TraceTimeFrame[MainForm.m_TraceTimeFrame.Count - 1]).start;
                channelPlot.XAxes[0].Span = ((S_TraceTime)MainForm.m_TraceTimeFrame[MainForm.m_TraceTimeFrame.Count - 1]).end - ((S_TraceTime)MainForm.m_TraceTimeFrame[MainForm.m_TraceTimeFrame.Count - 1]).start;
			}
			else if (channelPlot.XAxes[0].Min <= ((S_TraceTime)MainForm.m_TraceTimeFrame[0]).start)
			{
				channelPlot.XAxes[0].Min = ((S_TraceTime)MainForm.m_TraceTimeFrame[0]).start;
                channelPlot.XAxes[0].Span = ((S_TraceTime)MainForm.m_TraceTimeFrame[0]).end - ((S_TraceTime)MainForm.m_TraceTimeFrame[0]).start;
			}
			else
			{
				// The tests above leave Min above the first block's start and below the last
				// block's end, so the loop breaks at the last block at the latest. For example,
				// with blocks [0.1,0.2], [0.3,0.4] and [0.5,0.6] and Min 0.25, the second block is
				// the first with start or end above Min, and the view becomes 0.3 with span 0.1.
				int Index = 0;
				for (Index = 0; Index < MainForm.m_TraceTimeFrame.Count; Index++)
				{
					S_TraceTime TraceTime = (S_TraceTime)MainForm.m_TraceTimeFrame[Index];
					if (channelPlot.XAxes[0].Min < TraceTime.start || (channelPlot.XAxes[0].Min < TraceTime.end))
					{
						break;
					}
				}
				channelPlot.XAxes[0].Min = ((S_TraceTime)MainForm.m_TraceTimeFrame[Index]).start;
                channelPlot.XAxes[0].Span = ((S_TraceTime)MainForm.m_TraceTimeFrame[Index]).end - ((S_TraceTime)MainForm.m_TraceTimeFrame[Index]).start;
			}
			// ZOOMALL is recorded, but no button is disabled for it, so Select and the other tools
			// stay available.
			BtnSelected = (int)ButtonClick.ZOOMALL;
			channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
			zoomFitBtn.Enabled = true;
		}

		/// <summary>
		/// BtnSelected is not changed, so the cursor can be toggled while any tool mode stays
		/// active.
		/// </summary>
		public void cursorBtn_Click(object sender, EventArgs e)
		{
			// The cursor takes the trace's name and colour before it is toggled.
			channelPlot.DataCursors.Channel[0].ChannelName = channelPlot.Channels[0].Name;
			channelPlot.DataCursors.Channel[0].Color = channelPlot.Channels[0].Color;
			channelPlot.ToolBarAdapter.DoButtonClickDataCursor();
		}

        /// <summary>
        /// Each style handler sets the cursor style and keeps exactly one check mark. The PeriodX
        /// and PeakY hint text then comes from ChannelTabPageWidget_CustomizeHintText.
        /// </summary>
        private void cursorXYmenu_Click(object sender, EventArgs e)
        {
            channelPlot.DataCursors.Channel[0].Style = PlotDataCursorMultipleStyle.XY;
            cursorXYmenu.Checked = true;
            cursorPeriodMenu.Checked = false;
            cursorPeakMenu.Checked = false;
        }

        private void cursorPeriodMenu_Click(object sender, EventArgs e)
        {
            channelPlot.DataCursors.Channel[0].Style = PlotDataCursorMultipleStyle.PeriodX;
            cursorXYmenu.Checked = false;
            cursorPeriodMenu.Checked = true;
            cursorPeakMenu.Checked = false;
        }

        private void cursorPeakMenu_Click(object sender, EventArgs e)
        {
            channelPlot.DataCursors.Channel[0].Style = PlotDataCursorMultipleStyle.PeakY;
            cursorXYmenu.Checked = false;
            cursorPeriodMenu.Checked = false;
            cursorPeakMenu.Checked = true;
        }
        #endregion
		#region Channel grid events
		/// <summary>
		/// The grid's Name decides which cells get a hand cursor: columns 0 and 1 of the point
		/// view, column 0 and non-NaN limit columns of the alarm view, and column 0 of the memo and
		/// event views. Everything else gets the default cursor.
		/// </summary>
		private void channelGrid_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// The current screen cursor position is used rather than e.X and e.Y, and it is
				// mapped into the grid's client coordinates before the hit test.
				Point pos = ((DataGrid) sender).PointToClient(System.Windows.Forms.Cursor.Position);
				// Get the information about where the mouse is now
				DataGrid.HitTestInfo hitTest;
				hitTest = ((DataGrid) sender).HitTest(pos);
				if(hitTest.Type == DataGrid.HitTestType.Cell)
				{
					if(((DataGrid) sender).Name == "ChanPoint")
					{
						if(hitTest.Column == 0 || hitTest.Column == 1)
						{
							this.Cursor = System.Windows.Forms.Cursors.Hand;
						}
						else
						{
							this.Cursor = System.Windows.Forms.Cursors.Default;
						}
					}
					else if(((DataGrid) sender).Name == "ChanAlarm")
					{
						if(hitTest.Column == 0)
						{
							this.Cursor = System.Windows.Forms.Cursors.Hand;
						}
						else
						{
							DataTable chanAlarm = (DataTable)((DataGrid) sender).DataSource;
                            string colName;
                            ArrayList activeTables = new ArrayList();
                            for (int i = 0; i < chanAlarm.Columns.Count; i++)
                            {
                                if (chanAlarm.Columns[i].ColumnMapping != MappingType.Hidden)
                                {
                                    activeTables.Add(i);
                                }
                            }
                            // The hit-test column counts only visible columns, so the list maps it
                            // back to the table column. With Alarm2 hidden, visible column 2 is
                            // table column 3.
                            int ind = (int)activeTables[hitTest.Column];
                            colName = chanAlarm.Columns[ind].ColumnName;
							// Alarm Type is a string column and cannot be cast to float, so it is
							// excluded before the NaN test. Each limit column is a float whose
							// text is "NaN" when no limit is set.
							if(colName != "Alarm Type")
							{
								if(((float)chanAlarm.Rows[hitTest.Row][ind]).ToString() == "NaN")
								{
									this.Cursor = System.Windows.Forms.Cursors.Default;
								}
								else
								{
									this.Cursor = System.Windows.Forms.Cursors.Hand;
								}
							}
							else
							{
								this.Cursor = System.Windows.Forms.Cursors.Default;
							}
						}
					}
					else if(((DataGrid) sender).Name == "ChanMemo" || ((DataGrid) sender).Name == "ChanEvent")
					{
						if(hitTest.Column == 0)
						{
							this.Cursor = System.Windows.Forms.Cursors.Hand;
						}
						else
						{
							this.Cursor = System.Windows.Forms.Cursors.Default;
						}
					}
					else
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
				}
				else
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves the time and screen position of each mouse-down. channelGrid_DoubleClick uses the
		/// position, and ColumnTextBox_MouseDown uses the time.
		/// </summary>
		private void channelGrid_MouseDown(object sender, MouseEventArgs e)
		{
			GridMouseDownTime = DateTime.Now;
            GridMousePosition = Cursor.Position;
		}

		/// <summary>
		/// Forwards to channelGrid_DoubleClick, with the grid as sender, any mouse-down on a cell
		/// edit box that comes within the system double-click time of the grid's last mouse-down.
		/// That lets a double click that ends inside a cell's text box still drill down.
		/// </summary>
		private void ColumnTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// For example, with a 500 ms double-click time and a grid mouse-down at time t, a
				// text-box mouse-down at t + 300 ms is forwarded and one at t + 600 ms is not.
				if(DateTime.Now < GridMouseDownTime.AddMilliseconds(SystemInformation.DoubleClickTime))
				{
					System.EventArgs newArgs = new System.EventArgs();
					object senderObj = ((TextBox) sender).Parent;
					channelGrid_DoubleClick(senderObj, newArgs);
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// Each visible column is sized to the widest of its header and its cell texts, plus 8
        /// pixels. Floats are measured with the same "F" + Decimals format the column displays,
        /// under en-US rules. The style's MappingName must equal the table name for the grid to
        /// apply it.
        /// </summary>
        public void ResizeColumnToContent(DataGrid datagrid)
        {
            int Rows = 0;
            // Text is measured with this grid's own Graphics and Font, so the widths are in the
            // grid's pixels.
            Graphics g = datagrid.CreateGraphics();
            DataGridTableStyle datagridTableStyle = new DataGridTableStyle();

            try
            {
                DataTable MyContentTable = (DataTable)datagrid.DataSource;
                
                Rows = MyContentTable.Rows.Count;

                // The old styles are cleared so the table gets exactly one style, built from its
                // current columns.
                datagrid.TableStyles.Clear();
                datagridTableStyle.MappingName = MyContentTable.TableName;

                for (int i = 0; i < MyContentTable.Columns.Count; i++)
                {
                    // Hidden columns, such as NaN alarm limits, get no column style. The grid's
                    // columns then match the visible-column lists built in channelGrid_MouseMove
                    // and channelGrid_DoubleClick.
                    if (MyContentTable.Columns[i].ColumnMapping != MappingType.Hidden)
                    {
                        DataColumn myDataColumn = MyContentTable.Columns[i];
                        DataGridTextBoxColumn myDataGridColumn = new DataGridTextBoxColumn();

                        myDataGridColumn.TextBox.Enabled = true;
                        myDataGridColumn.HeaderText = myDataColumn.ColumnName;
                        myDataGridColumn.MappingName = myDataColumn.ColumnName;
                        // String columns such as Time are not formattable, so this format changes
                        // only the float columns' display.
                        myDataGridColumn.Format = "F" + MainForm.Decimals.ToString();
                        // Each column's edit box is hooked so a second click landing inside it can
                        // still count as a grid double click.
                        myDataGridColumn.TextBox.MouseDown += new MouseEventHandler(this.ColumnTextBox_MouseDown);

                        // Set Header
                        int columnWidth;
                        SizeF stringSize = g.MeasureString(myDataGridColumn.HeaderText, datagrid.Font);
                        columnWidth = (int)stringSize.Width;
                        for (int j = 0; j < Rows; j++)
                        {
                            DataRow myDataRow = MyContentTable.Rows[j];
                            if (myDataRow[myDataColumn] != null)
                            {
                                int width = 0;
                                // Floats are measured in the same format the column displays. For
                                // example, with Decimals 2 the value 3.14159 is measured as 3.14,
                                // not as its longer default text.
                                if (myDataRow.ItemArray[i].GetType().ToString() != "System.Single")
                                {
                                    SizeF stringSizeColumn = g.MeasureString(myDataRow.ItemArray[i].ToString(), datagrid.Font);
                                    width = (int)stringSizeColumn.Width;
                                }
                                else
                                {
                                    width = (int)g.MeasureString(((float)myDataRow.ItemArray[i]).ToString("F" + MainForm.Decimals.ToString(), DefaultCulture), datagrid.Font).Width;
                                }
                                columnWidth = Math.Max(columnWidth, width);
                            }
                        }
                        // For example, a 40 px header and a widest cell of 55 px give a column
                        // width of 63.
                        myDataGridColumn.Width = columnWidth + 8;
                        datagridTableStyle.GridColumnStyles.Add(myDataGridColumn);
                    }
                }
                datagridTableStyle.AllowSorting = false;
                datagrid.TableStyles.Add(datagridTableStyle);
            }
            catch {}
            // Runs even when sizing fails, because the catch above swallows the error.
            g.Dispose();
        }

		/// <summary>
		/// Moves between views of one sample. Column 0 of any view returns to the point view.
		/// Columns 2 to 4 of the point view open its alarm, event or memo record. Column 1 of the
		/// point view and the limit columns of the alarm view centre the plot on the sample and
		/// highlight it.
		/// </summary>
		private void channelGrid_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Hit-tests the screen position saved at mouse-down, not the current cursor. A
				// double click forwarded from a cell text box then resolves to the cell that was
				// first clicked.
				Point pos = ((DataGrid) sender).PointToClient(GridMousePosition);
				// Get the information about where the mouse is now
				DataGrid.HitTestInfo hitTest;
				hitTest = ((DataGrid) sender).HitTest(pos);
				
				if(hitTest.Type == DataGrid.HitTestType.Cell)
				{
					if(hitTest.Column == 0)
					{
						// The grid's Name records which view it shows ("ChanPoint", "ChanAlarm",
						// "ChanEvent" or "ChanMemo"). From any of these, a double click on column
						// 0 goes back to the point view for that row's time string.
						if (((DataGrid) sender).Name == "ChanPoint" || 
							((DataGrid) sender).Name == "ChanAlarm" || 
							((DataGrid) sender).Name == "ChanMemo" || 
							((DataGrid) sender).Name == "ChanEvent")
						{
							// Column 0 of every view holds the time string, which is the key into
							// the Point table.
							DataRow tempRow = ((DataTable)((DataGrid) sender).DataSource).Rows[hitTest.Row];
							string channelFiled = (string)tempRow[0];
							((DataGrid) sender).CaptionText = "Point";
							// A linear scan where the first row with the exact same time text
							// wins, so later rows with a duplicate time are never shown.
							DataRowCollection MyPointRows = MainDataSet.Tables["Point"].Rows;
							for (int i = 0; i < MyPointRows.Count; i++)
							{
								// Rows are matched on the exact time text in column 2 of the Point
								// table. The channel's value is in column Channel + 3 and its
								// status byte in column Channel + 21.
								string tempTime = (string)MyPointRows[i][2];
								if (tempTime == channelFiled)
								{
									((DataGrid) sender).DataSource = null;
									((DataGrid) sender).Update();
									// The new one-row table becomes the grid's source, and the
									// Name is set to ChanPoint so later hit tests and MouseMove
									// treat the grid as the point view.
									DataTable tempPoint = new DataTable("ChanPT");
									tempPoint.Columns.Add(new DataColumn("Time", typeof(string)));
									tempPoint.Columns.Add(new DataColumn("Value", typeof(float)));
									tempPoint.Columns.Add(new DataColumn("Alarm", typeof(string)));
									tempPoint.Columns.Add(new DataColumn("Event", typeof(string)));
									tempPoint.Columns.Add(new DataColumn("Memo", typeof(string)));
									DataRow newRow = tempPoint.NewRow();
									newRow[0] = tempTime;
									newRow[1] = MyPointRows[i][Channel + 3];
									byte Status = (byte)MyPointRows[i][Channel + 21];
									// Status bit 0 fills the Alarm column, bit 1 the Event column
									// and bit 2 the Memo column. For example, status 5 gives Yes,
									// No, Yes.
									if ((Status & 0x01) == 1)
										newRow[2] = "Yes";
									else
										newRow[2] = "No";
									if (((Status >> 1) & 0x01) == 1)
										newRow[3] = "Yes";
									else
										newRow[3] = "No";
									if (((Status >> 2) & 0x01) == 1)
										newRow[4] = "Yes";
									else
										newRow[4] = "No";
									tempPoint.Rows.Add(newRow);
									((DataGrid) sender).DataSource = tempPoint;
									((DataGrid) sender).Name = "ChanPoint";
									((DataGrid) sender).Update();
                                    // Column widths are recomputed for the new table's columns.
                                    ResizeColumnToContent(((DataGrid) sender));
									break;
								}
							}
						}
					}
					else
					{
						if (((DataGrid) sender).Name == "ChanPoint")
						{
							if (hitTest.Column == 1)
							{
								// Point view, value column: the row's time text is rebuilt into an
								// OLE date, and the trace sample with that exact X is found.
								DataTable dataPointTable = (DataTable)((DataGrid) sender).DataSource;
								string timestamp = (string)dataPointTable.Rows[hitTest.Row][0];
								
								//find the x data
								string filedtime = timestamp.Substring(0,timestamp.LastIndexOf(':'));
								// The time text is split at its last colon. Text ending in
								// 10:20:30:125 gives everything up to 10:20:30 and the
								// milliseconds 125.
								string strmili = timestamp.Substring(timestamp.LastIndexOf(':') + 1);
								int mili = Convert.ToInt16(strmili);
								// strTime is the date part before the last space. The time of day
								// after that space is added back behind the rebuilt date.
								string strTime = filedtime.Substring(0, filedtime.LastIndexOf(' '));
								int iMonth, iDay, iYear;
								// The date part is rebuilt as MM/dd/yyyy so it parses the same way
								// under the fixed en-US culture, whatever order the stored text
								// uses.
								MainForm.GetCorrectDateFormat(strTime, out iMonth, out iDay, out iYear);
								string correctTime = iMonth.ToString("D2") + "/" + iDay.ToString("D2") + "/" + iYear.ToString() + " " 
													 + filedtime.Substring(filedtime.LastIndexOf(' ') + 1);
								DateTime temptime = DateTime.Parse(correctTime, DefaultCulture);
								temptime = temptime.AddMilliseconds(mili);
								// ToOADate gives days with the time of day as a fraction, the same
								// unit as the trace X values, so the equality test below can
								// compare them.
								double DBtime = temptime.ToOADate();
								
								//find the y data
								PlotChannelTrace trace = channelPlot.Channels.Trace[0];
								PlotChannelTrace trace1 = channelPlot.Channels.Trace[1];
								PlotDataPointTrace tempPoint = trace[0];
								int i = 0;
								for (i = 0; i < trace.Count ; i++)
								{
									// Matches on exact OLE-date equality. If nothing matches,
									// tempPoint stays at the first sample and i ends at
									// trace.Count.
									if(trace[i].X == DBtime)
									{
										tempPoint = trace[i];
										// Where the main trace holds a null at this index, the
										// value is read from the same index in Channels[1].
										if (tempPoint.Null)
											tempPoint = trace1[i];
										break;
									}
								}
								
								// ValueToPercent gives the point's position as a fraction of each
								// axis. For example, XFrac 0.8 scrolls by 0.3 of the span, which
								// brings the point to 0.5.
								double XFrac = channelPlot.XAxes[0].ValueToPercent(tempPoint.X);
								double YFrac = channelPlot.YAxes[0].ValueToPercent(tempPoint.Y);

								// Scrolling each axis by (percent - 0.5) of its span puts the
								// point in the middle of the view.
								channelPlot.XAxes[0].Scroll(XFrac - 0.5);
								channelPlot.YAxes[0].Scroll(YFrac - 0.5);
								
								// The annotations are placed after the scroll, so their sizes come
								// from the spans on screen.
								channelPlot.Annotations[0].X = tempPoint.X;
								channelPlot.Annotations[0].Y = tempPoint.Y;
								// The highlight box is one twelfth of each visible span wide and
								// high. The label box goes one tenth of the Y span below the
								// point.
								channelPlot.Annotations[0].Width = channelPlot.XAxes[0].Span / 12; //Time
								channelPlot.Annotations[0].Height = channelPlot.YAxes[0].Span / 12;

                                channelPlot.Annotations[0].YAxisName = channelPlot.YAxes[0].Name;
                                channelPlot.Annotations[0].Visible = true;
								channelPlot.Annotations[0].Enabled = true;
								((PlotAnnotationRectangle)channelPlot.Annotations[0]).Fill.Brush.Visible = false;
								((PlotAnnotationRectangle)channelPlot.Annotations[0]).Fill.Pen.Color = Color.Yellow;

								DateTime pmin = DateTime.FromOADate(tempPoint.X);
								// i + 1 is the 1-based sample number. temptime.ToString("F") uses
								// the current culture's full date-time pattern, while the time was
								// parsed with en-US rules.
								string TempString = "Sample #" + (i+1).ToString() + "\n" 
													+ temptime.ToString("F")
													+ "\nValue: " + tempPoint.Y.ToString("F" + DecimalP.ToString())
													+ " " + channelPlot.YAxes[0].Title.Text;
								
								channelPlot.Annotations[1].X = tempPoint.X;
								channelPlot.Annotations[1].Y = tempPoint.Y - (channelPlot.YAxes[0].Span / 10);
								channelPlot.Annotations[1].Enabled = true;
								channelPlot.Annotations.TextBox[1].Text = TempString;
								channelPlot.Annotations[1].Visible = true;
								channelPlot.Annotations[1].YAxisName = channelPlot.YAxes[0].Name;
								// The text box stays hidden until channelPlot_MouseMove finds the
								// mouse inside the highlight rectangle.
								channelPlot.Annotations.TextBox[1].Visible = false;
							} 
							else if (hitTest.Column == 2)
							{
								DataTable tempTable = (DataTable)((DataGrid) sender).DataSource;
								// The clicked cell holds Yes or No, as built from the status bits.
								// No means there is no record to open, so the grid is left
								// unchanged.
								string isAlarm = (string)tempTable.Rows[hitTest.Row][hitTest.Column];
								if (isAlarm == "No")
									return;
								
								string timestamp = (string)tempTable.Rows[hitTest.Row][0];
								// The Alarm table is searched by the time text in its column 2,
								// the same way as the Point table.
								DataRowCollection MyAlarmRows = MainDataSet.Tables["Alarm"].Rows;
								for (int i = 0; i < MyAlarmRows.Count; i++)
								{
									string tempTime = (string)MyAlarmRows[i][2];
									if (tempTime == timestamp)
									{
										((DataGrid) sender).DataSource = null;
										((DataGrid) sender).Update();
										// Builds a one-row table for the matching alarm record:
										// time from column 2, five limits from columns 4 to 8 and
										// the status word from column 9. Each limit that is NaN
										// has its column hidden.
										DataTable tempAlarm = new DataTable("AlarmPT");
										tempAlarm.Columns.Add(new DataColumn("Time", typeof(string)));
										tempAlarm.Columns.Add(new DataColumn("Alarm1", typeof(float)));
										tempAlarm.Columns.Add(new DataColumn("Alarm2", typeof(float)));
										tempAlarm.Columns.Add(new DataColumn("Alarm3", typeof(float)));
										tempAlarm.Columns.Add(new DataColumn("Alarm4", typeof(float)));
										tempAlarm.Columns.Add(new DataColumn("Alarm5", typeof(float)));
										tempAlarm.Columns.Add(new DataColumn("Alarm Type", typeof(string)));
										DataRow newRow = tempAlarm.NewRow();
										newRow[0] = tempTime;
										// A hidden limit keeps its NaN value in the row, but
										// ResizeColumnToContent and the visible-column mapping
										// leave it out.
										newRow[1] = MyAlarmRows[i][4];
										if(newRow[1].ToString() == "NaN")
											tempAlarm.Columns["Alarm1"].ColumnMapping = MappingType.Hidden;
										newRow[2] = MyAlarmRows[i][5];
										if(newRow[2].ToString() == "NaN")
											tempAlarm.Columns["Alarm2"].ColumnMapping = MappingType.Hidden;
										newRow[3] = MyAlarmRows[i][6];
										if(newRow[3].ToString() == "NaN")
											tempAlarm.Columns["Alarm3"].ColumnMapping = MappingType.Hidden;
										newRow[4] = MyAlarmRows[i][7];
										if(newRow[4].ToString() == "NaN")
											tempAlarm.Columns["Alarm4"].ColumnMapping = MappingType.Hidden;
										newRow[5] = MyAlarmRows[i][8];
										if(newRow[5].ToString() == "NaN")
											tempAlarm.Columns["Alarm5"].ColumnMapping = MappingType.Hidden;
										// Column 9 must hold a ushort for this cast to work. A
										// wrong type throws, and the empty catch ends the handler.
										ushort alarmStatus = (ushort)MyAlarmRows[i][9];
										string tempString = "";
										
										// Each of the five alarms has its own 3-bit group in
										// alarmStatus, starting at bit j*3, so the ushort uses
										// bits 0 to 14. Any non-zero group adds the "Alarm n: "
										// prefix. Each word is added when every bit of its mask is
										// set in the group, so one group can add several words.
										for (int j = 0; j < 5; j++)
										{
											// For example, alarmStatus 0x0B has group 0 equal to
											// 3, which adds "Alarm 1: high low open ", and group 1
											// equal to 1, which adds "Alarm 2: high ".
											if (((alarmStatus>>(j*3))&0x7) != 0)
												tempString += "Alarm " + (j + 1).ToString() + ": ";
											if (((alarmStatus>>(j*3))&0x1) == 1)
												tempString += "high ";
											if (((alarmStatus>>(j*3))&0x2) == 2)
												tempString += "low ";
											if (((alarmStatus>>(j*3))&0x3) == 3)
												tempString += "open ";
											if (((alarmStatus>>(j*3))&0x4) == 4)
												tempString += "close ";
											if (((alarmStatus>>(j*3))&0x5) == 5)
												tempString += "abnormal ";
											if (((alarmStatus>>(j*3))&0x6) == 6)
												tempString += "Under Range ";

                                        }

                                        // Puts a period before every "Alarm" except the first. The
                                        // period goes in front of the space that precedes it, so
                                        // "Alarm 1: high Alarm 2: low " becomes "Alarm 1: high.
                                        // Alarm 2: low ". After the insert, the matched 'A' has
                                        // moved one place right, so the search resumes two places
                                        // past the old index.
                                        int Start = 0;
                                        int indexOfA = tempString.IndexOf('A', Start);
                                        while (indexOfA != -1)
                                        {
                                            if (indexOfA != 0)
                                            {
                                                tempString = tempString.Insert(indexOfA - 1, ".");
                                                Start = indexOfA + 2;
                                            }
                                            else
                                            {
                                                Start++;
                                            }
                                            indexOfA= tempString.IndexOf('A', Start);
                                        }

                                        // Column 6 is Alarm Type, the only string column after the
                                        // five limits.
                                        newRow[6] = tempString;
										tempAlarm.Rows.Add(newRow);
										((DataGrid) sender).DataSource = tempAlarm;
										((DataGrid) sender).Update();
										((DataGrid) sender).Name = "ChanAlarm";
                                        ResizeColumnToContent(((DataGrid) sender));
										break;
									}
								}
							}
							else if (hitTest.Column == 3)
							{
								DataTable tempTable = (DataTable)((DataGrid) sender).DataSource;
								string isEvent = (string)tempTable.Rows[hitTest.Row][hitTest.Column];
								if (isEvent == "No")
									return;
								
								string timestamp = (string)tempTable.Rows[hitTest.Row][0];
								DataRowCollection MyEventRows = MainDataSet.Tables["Event"].Rows;
								for (int i = 0; i < MyEventRows.Count; i++)
								{
									string tempTime = (string)MyEventRows[i][2];
									if (tempTime == timestamp)
									{
										((DataGrid) sender).DataSource = null;
										((DataGrid) sender).Update();
										// Event and memo records become two-column tables holding
										// the time and the text from column 4 of the source row.
										DataTable tempEvent = new DataTable("EventPT");
										tempEvent.Columns.Add(new DataColumn("Time", typeof(string)));
										tempEvent.Columns.Add(new DataColumn("EventString", typeof(string)));
										DataRow newRow = tempEvent.NewRow();
										newRow[0] = tempTime;
										newRow[1] = MyEventRows[i][4];
										tempEvent.Rows.Add(newRow);
										((DataGrid) sender).DataSource = tempEvent;
										((DataGrid) sender).Update();
										((DataGrid) sender).Name = "ChanEvent";
                                        ResizeColumnToContent(((DataGrid) sender));
										break;
									}
								}
							}
							else if (hitTest.Column == 4)
							{
								DataTable tempTable = (DataTable)((DataGrid) sender).DataSource;
								string isMemo = (string)tempTable.Rows[hitTest.Row][hitTest.Column];
								if (isMemo == "No")
									return;
								
								string timestamp = (string)tempTable.Rows[hitTest.Row][0];
								DataRowCollection MyMemoRows = MainDataSet.Tables["Memo"].Rows;
								for (int i = 0; i < MyMemoRows.Count; i++)
								{
									string tempTime = (string)MyMemoRows[i][2];
									if (tempTime == timestamp)
									{
										((DataGrid) sender).DataSource = null;
										((DataGrid) sender).Update();
										DataTable tempMemo = new DataTable("MemoPT");
										tempMemo.Columns.Add(new DataColumn("Time", typeof(string)));
										tempMemo.Columns.Add(new DataColumn("MemoString", typeof(string)));
										DataRow newRow = tempMemo.NewRow();
										newRow[0] = tempTime;
										newRow[1] = MyMemoRows[i][4];
										tempMemo.Rows.Add(newRow);
										((DataGrid) sender).DataSource = tempMemo;
										((DataGrid) sender).Update();
										((DataGrid) sender).Name = "ChanMemo";
                                        ResizeColumnToContent(((DataGrid) sender));
										break;
									}
								}
							}
						}
						else if (((DataGrid) sender).Name == "ChanAlarm")
						{
                            //Get the column information
                            int Ind;
							DataTable AlarmTable = (DataTable)((DataGrid) sender).DataSource;
                            ArrayList activeTables = new ArrayList();
                            for (int i = 0; i < AlarmTable.Columns.Count; i++)
                            {
                                if (AlarmTable.Columns[i].ColumnMapping != MappingType.Hidden)
                                {
                                    activeTables.Add(i);
                                }
                            }
                            // Same mapping from visible column to table column as in
                            // channelGrid_MouseMove, needed because NaN alarm columns are hidden.
                            Ind = (int)activeTables[hitTest.Column];
                            if(Ind != 0 || Ind != 6)
							{
								float value = (float)AlarmTable.Rows[hitTest.Row][Ind];
								if(value.ToString() == "NaN") 
								{
									return;
								}
								else
								{
									string timestamp = (string)AlarmTable.Rows[hitTest.Row][0];
									string filedtime = timestamp.Substring(0,timestamp.LastIndexOf(':'));
									string strmili = timestamp.Substring(timestamp.LastIndexOf(':') + 1);
									// The alarm time text is parsed directly with en-US rules and
									// is not passed through GetCorrectDateFormat.
									DateTime temptime = DateTime.Parse(filedtime, DefaultCulture);
									temptime = temptime.AddMilliseconds(Convert.ToDouble(strmili));
									double DBtime = temptime.ToOADate();

									PlotChannelTrace trace = channelPlot.Channels.Trace[0];
									PlotChannelTrace trace1 = channelPlot.Channels.Trace[1];
									PlotDataPointTrace tempPoint = trace[0];
									int i = 0;
									for (i = 0; i < trace.Count ; i++)
									{
										if(trace[i].X == DBtime)
										{
											tempPoint = trace[i];
											if (tempPoint.Null)
												tempPoint = trace1[i];
											break;
										}
									}

									// Recentres both axes on the point and keeps the current
									// spans.
									double temp1 = tempPoint.X - channelPlot.XAxes[0].Span / 2;
									double temp2 = tempPoint.X + channelPlot.XAxes[0].Span / 2;
									channelPlot.XAxes[0].Min = temp1;
									channelPlot.XAxes[0].Span = temp2 - temp1;

									temp1 = tempPoint.Y - channelPlot.YAxes[0].Span / 2;
									temp2 = tempPoint.Y + channelPlot.YAxes[0].Span / 2;
									channelPlot.YAxes[0].Min = temp1;
									channelPlot.YAxes[0].Span = temp2 - temp1;
									
									double XFrac = channelPlot.XAxes[0].ValueToPercent(tempPoint.X);
									double YFrac = channelPlot.YAxes[0].ValueToPercent(tempPoint.Y);

									channelPlot.XAxes[0].Scroll(XFrac - 0.5);
									channelPlot.YAxes[0].Scroll(YFrac - 0.5);

									channelPlot.Annotations[0].X = tempPoint.X;
									channelPlot.Annotations[0].Y = tempPoint.Y;
									channelPlot.Annotations[0].Width = channelPlot.XAxes[0].Span / 12;
									channelPlot.Annotations[0].Height = channelPlot.YAxes[0].Span / 12;

                                    channelPlot.Annotations[0].YAxisName = channelPlot.YAxes[0].Name;
									channelPlot.Annotations[0].Visible = true;
									channelPlot.Annotations[0].Enabled = true;
									((PlotAnnotationRectangle)channelPlot.Annotations[0]).Fill.Brush.Visible = false;
									((PlotAnnotationRectangle)channelPlot.Annotations[0]).Fill.Pen.Color = Color.Yellow;

									DateTime pmin = DateTime.FromOADate(tempPoint.X);
									// Unlike the point-view label, this text does not add the Y
									// axis title after the value.
									string TempString = "Sample #" + (i+1).ToString() + "\n" 
										+ temptime.ToString("F")
										+ "\nValue: " + tempPoint.Y.ToString("F" + DecimalP.ToString());
									
									channelPlot.Annotations[1].X = tempPoint.X;
									channelPlot.Annotations[1].Y = tempPoint.Y - (channelPlot.YAxes[0].Span / 10);
									channelPlot.Annotations[1].Enabled = true;
									channelPlot.Annotations.TextBox[1].Text = TempString;
									channelPlot.Annotations[1].Visible = true;
									channelPlot.Annotations[1].YAxisName = channelPlot.YAxes[0].Name;
									// The text box's own visibility is not changed here.
									// channelPlot_MouseMove shows or hides it as the mouse passes
									// over the highlight rectangle.
									channelPlot.Annotations.TextBox[1].ForeColor = Color.Black;
								}
							}
						}
					}
				}
			}
			catch
			{
			}
        }
        #endregion
        #region Button Events
		/// <summary>
		/// Moves the view so the first sample sits at the left edge and keeps the span. Both block
		/// buttons are enabled again, which undoes any disabling done when a block search found
		/// nothing.
		/// </summary>
		private void toBeginningButton_Click(object sender, System.EventArgs e)
		{
			channelPlot.XAxes[0].Min = channelPlot.Channels.Trace[0][0].X;
            prevtimeblockBtn.Enabled = true;
            nexttimeblockBtn.Enabled = true;
		}

		/// <summary>
		/// For example, with the last sample at 0.8 and a span of 0.1, Min becomes 0.7.
		/// </summary>
		private void toEndButton_Click(object sender, System.EventArgs e)
		{
            // Sets the view so that the last sample sits at the right edge and the span stays the
            // same.
            channelPlot.XAxes[0].Min = channelPlot.Channels[0].XMax - channelPlot.XAxes[0].Span;
		}

		/// <summary>
		/// While the main form prints, axis changes from page splitting are ignored. This keeps
		/// them from moving the scroll bar or the main plot.
		/// </summary>
		private void XScaleRange_PropertyChanged(object sender, Iocomp.Classes.PropertyChangedEventArgs e)
		{
            if (MainForm.m_PlotPrintStuct.printPlot)
            {
                return;
            }

			try
			{
				int Index = 0;
				PlotChannelTrace channelTrace = channelPlot.Channels.Trace[0];
				// Scroll position is the index of the first sample at or after Min, divided by the
				// sample count. For example, index 250 of 1000 samples gives 25.
				if (channelPlot.XAxes[0].Min >= channelTrace[0].X && channelPlot.XAxes[0].Min <= channelTrace[channelTrace.Count - 1].X)
				{
					double mindX = 999998;
					for (Index = 0; Index < channelTrace.Count; Index ++)
					{
						// Because of the break, Index ends at the first sample whose X is at or
						// after Min.
						if (channelTrace[Index].X >= channelPlot.XAxes[0].Min && channelTrace[Index].X < mindX)
						{
							mindX = channelTrace[Index].X;
							break;
						}
					}
					float Perc = (float)Index / (float)channelTrace.Count;
					// The designer keeps the default Maximum of 100 and sets LargeChange to 1, so
					// every Value from 0 to 100 can be reached and the percentage maps straight to
					// Value.
					graphhScrollBar.Value = (int)(Perc * 100);
				}
				else
				{
					// When Min lies outside the data, the thumb is pinned to 0 or 100.
					if (channelPlot.XAxes[0].Min < channelTrace[0].X) 
					{
						graphhScrollBar.Value = 0;
					}
					if (channelPlot.XAxes[0].Min > channelTrace[channelTrace.Count - 1].X)
					{
						graphhScrollBar.Value = 100;
					}
				}
                // The scroll bar follows this plot even when it is not synchronised. Only the copy
                // to the main plot depends on the flag.
                if (!SynchronizeWithMain)
                {
                    return;
                }
				// The main plot is written only when the Min values differ, so no redundant set is
				// made once the two agree.
				if(MainPlot.XAxes[0].Min != channelPlot.XAxes[0].Min)
				{
					MainPlot.SuspendLayout();
					MainPlot.XAxes[0].Min = channelPlot.XAxes[0].Min;
					// Both Min and Span are copied, so the main plot shows the same time window as
					// this one.
					MainPlot.XAxes[0].Span = channelPlot.XAxes[0].Span;
					MainPlot.ResumeLayout();
				}
			}
			catch
			{
			}
        }
		
		private void YScaleRange_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
            if (MainForm.m_PlotPrintStuct.printPlot)
            {
                return;
            }
            if (!SynchronizeWithMain)
            {
                return;
            }
			try
			{
				// MainPlot keeps one Y axis per channel, and Channel is 1-based, so Channel - 1
				// selects it. The main axis is updated when either its Min or its Span differs.
				if(MainPlot.YAxes[Channel - 1].Min != channelPlot.YAxes[0].Min)
				{
					MainPlot.SuspendLayout();
					MainPlot.YAxes[Channel - 1].Min = channelPlot.YAxes[0].Min;
					MainPlot.YAxes[Channel - 1].Span = channelPlot.YAxes[0].Span;
					MainPlot.ResumeLayout();
				}
				else if(MainPlot.YAxes[Channel - 1].Span != channelPlot.YAxes[0].Span)
				{
					MainPlot.SuspendLayout();
					MainPlot.YAxes[Channel - 1].Min = channelPlot.YAxes[0].Min;
					MainPlot.YAxes[Channel - 1].Span = channelPlot.YAxes[0].Span;
					MainPlot.ResumeLayout();
				}
			}
			catch
			{
			}
		}
        #endregion
        private void CursorPointer1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Left and Right move focus to the X axis. Up, Down, PageUp and PageDown go to the Y axis,
        /// or to the X axis while Shift is held. ShiftKeyDown is kept up to date by the KeyDown and
        /// KeyUp handlers.
        /// </summary>
        private void channelPlot_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.ShiftKey)
                {
                    ShiftKeyDown = true;
                }
                // Check for Keypad based navigation
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    //Set Cursor Focus to XAxis
                    channelPlot.XAxes[0].Focus();
                }

                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
                {
                    if (ShiftKeyDown)
                    {
                        channelPlot.XAxes[0].Focus();
                    }
                    else
                    {
                        channelPlot.YAxes[0].Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clearing the flag sends Up, Down, PageUp and PageDown back to the Y axis once Shift is
        /// released.
        /// </summary>
        private void channelPlot_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                ShiftKeyDown = false;
            }
        }

        /// <summary>
        /// The tooltip shows the thumb position as a percentage. For example, Value 37 with Maximum
        /// 100 shows 37%.
        /// </summary>
        private void graphhScrollBar_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                float Perc = (float)((HScrollBar)sender).Value / (float)((HScrollBar)sender).Maximum;
                toolTip1.SetToolTip((HScrollBar)sender, ((int)(Perc * 100)).ToString() + "%");
            }
            catch
            { }
        }

        private void graphhScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Maps the thumb position to a sample index. For example, value 40 of maximum 100
                // over 500 samples gives index 200. An index equal to the count is pulled back to
                // the last sample.
                float newPerc = (float)e.NewValue / (float)((HScrollBar)sender).Maximum;
                int newIndex = (int)(channelPlot.Channels.Trace[0].Count * newPerc);
                if (newIndex == 0)
                {
                    newIndex = 0;
                }
                if (newIndex == channelPlot.Channels.Trace[0].Count)
                {
                    newIndex--;
                }
                // Min snaps to a sample's X, so the view starts exactly on a sample. Both block
                // buttons are then enabled again.
                channelPlot.XAxes[0].Min = channelPlot.Channels.Trace[0][newIndex].X;
                prevtimeblockBtn.Enabled = true;
                nexttimeblockBtn.Enabled = true;
            }
            catch
            { }
        }

        private void graphhScrollBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the time at the same fraction of the visible window as the thumb. For
                // example, value 50 of 100 over a 10 s window is 5 s after Min.
                float Perc = (float)((HScrollBar)sender).Value / (float)((HScrollBar)sender).Maximum;
                double TimeRange = channelPlot.XAxes[0].Max - channelPlot.XAxes[0].Min;
                TimeRange *= Perc;
                double minX = channelPlot.XAxes[0].Min + TimeRange;
                DateTime myDateTime = DateTime.FromOADate(minX);
                // channelPlot_MouseMove also rewrites this label, with the time under the mouse.
                graphrealdatelabel.Text = MainForm.ReturnCorrectDateFormat(myDateTime);
            }
            catch
            { 
            }
        }


        //Trace X-Axis to find gap.  if gap is found, show that timeblock
        private void nexttimeblockBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int jIndex;
                double selectedX = 999998;
                long selectedIndex = 0;
                PlotChannelTrace tempTrace = channelPlot.Channels.Trace[0];             
                // A null sample marks a gap in the recording, and the sample two places after it
                // is taken as the start of the next block. The search starts from the last drawn
                // sample and keeps the smallest such X. If the axis starts before the first
                // sample, the first sample is used instead.
                if (tempTrace.IndexDrawStop + 2 < tempTrace.Count)
                {
                    if (channelPlot.XAxes[0].Min < tempTrace[0].X)
                    {
                        selectedX = tempTrace[0].X;
                    }
                    else
                    {
                        // The loop does not stop at the first gap. It keeps the smallest candidate
                        // X. For example, nulls at indices 120 and 300 give candidates 122 and
                        // 302, and the one with the lower X wins.
                        for (jIndex = tempTrace.IndexDrawStop; jIndex < tempTrace.Count; jIndex++)
                        {
                            if (tempTrace[jIndex].Null)
                            {
                                //Find the smallest X after the gap
                                if (selectedX > tempTrace[jIndex + 2].X)
                                {
                                    selectedX = tempTrace[jIndex + 2].X;
                                    selectedIndex = jIndex + 2;
                                }
                            }
                        }
                    }
                }
                // 999998 is the "not found" value. Any failure, including an index past the end,
                // is handled the same as finding no further gap.
                if (selectedX < 999998)
                {
                    channelPlot.XAxes[0].Min = selectedX;
                    prevtimeblockBtn.Enabled = true;
                    // For example, selectedIndex 122 of 400 samples gives 0.305, which the int
                    // cast truncates to 30.
                    float Perc = (float)selectedIndex / (float)tempTrace.Count;
                    graphhScrollBar.Value = (int)(Perc * 100);
                }
                else
                {
                    MessageBox.Show("No more discontinued data.");
                    // Leaves only the Previous button enabled, because the search found no later
                    // block.
                    nexttimeblockBtn.Enabled = false;
                    prevtimeblockBtn.Enabled = true;
                }
            }
            catch
            {
                MessageBox.Show("No more discontinued data.");
                nexttimeblockBtn.Enabled = false;
                prevtimeblockBtn.Enabled = true;
            }
        }

        //Trace X-Axis to find xn and t(n+1)
        private void prevtimeblockBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int i, jIndex;
                double selectedX = 999998;
                long selectedIndex = 0;
                bool tracktoEnd = false;
                PlotChannelTrace tempTrace = channelPlot.Channels.Trace[0];
                // Moves back one block. If Min lies inside the data, the code finds the gap before
                // the first drawn sample, then the gap before that one. It shows the block that
                // follows the second gap, or the block from sample 0 if there is none. If Min is
                // at or after the last sample, the block after the last gap is used.
                if (channelPlot.XAxes[0].Min > tempTrace[0].X)
                {
                    if (channelPlot.XAxes[0].Min < tempTrace[tempTrace.Count - 1].X)
                    {
                        i = tempTrace.IndexDrawStart;
                        tracktoEnd = false;
                    }
                    else
                    {
                        // With tracktoEnd set, the scan stops at the last null in the trace and
                        // takes the sample right after it.
                        i = tempTrace.Count - 1;
                        tracktoEnd = true;
                    }
                    // Going down from the starting index, the first null found ends this loop
                    // through the break below. Only that one gap is examined.
                    for (; i > 0; i--)
                    {
                        if (tempTrace[i].Null)
                        {
                            if (tracktoEnd)
                            {
                                if (selectedX > tempTrace[i + 1].X)
                                {
                                    selectedX = tempTrace[i + 1].X;
                                    selectedIndex = i + 1;
                                }
                            }
                            else
                            {
                                if (i - 2 > 0)
                                {
                                    // For example, with the first drawn sample at 500, a null at
                                    // 480 and an earlier null at 200, the view moves to sample
                                    // 201. With no earlier null, jIndex ends at -1 and sample 0 is
                                    // used.
                                    for (jIndex = i - 2; jIndex >= 0; jIndex--)
                                    {
                                        if (tempTrace[jIndex].Null)
                                        {
                                            //Find the smallest X after the gap
                                            if (selectedX > tempTrace[jIndex + 1].X)
                                            {
                                                selectedX = tempTrace[jIndex + 1].X;
                                                selectedIndex = jIndex + 1;
                                            }
                                            break;
                                        }
                                    }
                                    if (jIndex == -1)
                                    {
                                        if (selectedX > tempTrace[0].X)
                                        {
                                            selectedX = tempTrace[0].X;
                                            selectedIndex = 0;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // If no gap was found going back, the view returns to the first sample.
                    if (i == 0)
                    {
                        if (selectedX >= 999998)
                        {
                            selectedX = tempTrace[0].X;
                        }
                    }
                }
                // Reached only when Min is at or before the first sample, so there is nowhere
                // earlier to go.
                if (selectedX < 999998)
                {
                    channelPlot.XAxes[0].Min = selectedX;
                    nexttimeblockBtn.Enabled = true;
                    float Perc = (float)selectedIndex / (float)tempTrace.Count;
                    graphhScrollBar.Value = (int)(Perc * 100);
                }
                else
                {
                    MessageBox.Show("No more discontinued data.");
                    prevtimeblockBtn.Enabled = false;
                    nexttimeblockBtn.Enabled = true;
                }
            }
            catch
            { 
            }
        }

        //Show User a relogin message
        private void ShowReLoginMsg()
        {
            // The user ID comes from the admin record when m_userIndex is -1, and otherwise from
            // the password-list entry at that index.
            string message = "Message";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            string UserName;
            if (MainForm.m_userIndex == -1)
            {
                UserName = MainForm.m_AdminUser.UserID;
            }
            else
            {
                UserName = ((S_Password)MainForm.PasswordList[MainForm.m_userIndex]).UserID;
            }
            MessageBox.Show(UserName + " was logged out. Please click Login tab page and re-login.", message, buttons, System.Windows.Forms.MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        
        //CHeck if the user is logged out
        public bool IsUserLoggedOut()
        {
            // An index of -1 means the admin account. A non-negative index reads the password
            // list, where Logout counts only for an active entry. Any lower value is treated as
            // not logged out.
            if (MainForm.m_userIndex >= -1)
            {
                bool logout = false;
                if (MainForm.m_userIndex == -1)
                {
                    logout = MainForm.m_AdminUser.Logout;
                }
                else
                {

                    if (((S_Password)MainForm.PasswordList[MainForm.m_userIndex]).Active)
                    {
                        logout = ((S_Password)MainForm.PasswordList[MainForm.m_userIndex]).Logout;
                    }
                }
                return logout;
            }
            else
            {
                return false;
            }            
        }

        /// <summary>
        /// PrintBefore saves BackColor and PrintAfter restores it, so a colour picked here survives
        /// printing. The data view fill keeps its starting colour.
        /// </summary>
        private void bkcolorSelectmenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog m_ColorDialog = new ColorDialog();
            m_ColorDialog.AllowFullOpen = true;
            m_ColorDialog.ShowHelp = true;
            if (m_ColorDialog.ShowDialog() == DialogResult.OK)
            {
                channelPlot.BackColor = m_ColorDialog.Color;
            }
            // The plot is repainted whether the dialog was confirmed or cancelled.
            channelPlot.Invalidate();
            m_ColorDialog.Dispose();
            m_ColorDialog = null;
        }

        /// <summary>
        /// PrintBefore and PrintAfter save and restore this colour too, so it survives printing.
        /// </summary>
        private void xColorSelectmenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog m_ColorDialog = new ColorDialog();
            m_ColorDialog.AllowFullOpen = true;
            m_ColorDialog.ShowHelp = true;
            if (m_ColorDialog.ShowDialog() == DialogResult.OK)
            {
                channelPlot.XAxes[0].Color = m_ColorDialog.Color;
            }
            channelPlot.Invalidate();
            m_ColorDialog.Dispose();
            m_ColorDialog = null;
        }

        /// <summary>
        /// The X range comes from MainForm.OrigX_ScaleSet, and the Y range from this channel's
        /// entry at Channel - 1 in OrigY_ScaleSet.
        /// </summary>
        private void btnOrigScale_Click(object sender, EventArgs e)
        {
            try
            {
                channelPlot.SuspendLayout();
                channelPlot.XAxes[0].Min = MainForm.OrigX_ScaleSet.min;
                channelPlot.XAxes[0].Span = MainForm.OrigX_ScaleSet.span;
                channelPlot.YAxes[0].Min = MainForm.OrigY_ScaleSet[Channel - 1].min;
                channelPlot.YAxes[0].Span = MainForm.OrigY_ScaleSet[Channel - 1].span;
                // Jumping to the beginning replaces the saved X minimum with the first sample's X.
                // The saved span is kept.
                toBeginningButton_Click(toBeginningButton, e);
                channelPlot.ResumeLayout();
            }
            catch
            { }
        }

        private void manualzoombtn_Click(object sender, EventArgs e)
        {
            //Show user a manual min:max scale box
            IndividualChanManualZoomDlg myManualZoom = new IndividualChanManualZoomDlg();
            myManualZoom.LanguageChange();
            if (myManualZoom.ShowDialog() == DialogResult.OK)
            {
                // The dialog's values become Min and Span. For example, 10 and 50 give Min 10 and
                // Span 40.
                channelPlot.YAxes[0].Min = myManualZoom.m_Min;
                channelPlot.YAxes[0].Span = myManualZoom.m_Max - myManualZoom.m_Min;
            }
            myManualZoom.Dispose();
            myManualZoom = null;

            //Reset Button selection
            selectBtn.Enabled = true;
            // After a manual Y zoom, any active tool mode is turned off and the plot returns to
            // Select.
            if (BtnSelected != (int)ButtonClick.SELECT)
            {
                penBtn.Enabled = true;
                zoomWindowBtn.Enabled = true;
                if (BtnSelected == (int)ButtonClick.PEN)
                    channelPlot.ToolBarAdapter.DoButtonClickAxesScroll();
                if (BtnSelected == (int)ButtonClick.ZOOMWINDOW)
                    channelPlot.ToolBarAdapter.DoButtonClickSelect();
                BtnSelected = (int)ButtonClick.SELECT;
                channelPlot.Focus();
                channelPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// On every mouse move, the drill-down label is shown only while the mouse is inside the
        /// highlight rectangle, and the date label is set to the time under the mouse.
        /// </summary>
        private void channelPlot_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                double width = channelPlot.Annotations[0].Width;
                double height = channelPlot.Annotations[0].Height;
                double X = channelPlot.Annotations[0].X;
                double Y = channelPlot.Annotations[0].Y;
                // Only text built by the drill-down contains "Sample #". Hover handling is skipped
                // until such a label exists.
                string[] splitdata = channelPlot.Annotations.TextBox[1].Text.Split('#');

                if (splitdata.Length >= 2)
                {
                    // Y + height/2 is the top edge, because pixel Y grows downward while values
                    // grow upward.
                    Rectangle myrect = new Rectangle(
                        this.channelPlot.XAxes[0].ValueToPixels(X - width / 2),
                        this.channelPlot.YAxes[0].ValueToPixels(Y + height / 2),
                        this.channelPlot.XAxes[0].ValueToSpanPixels(width),
                        this.channelPlot.YAxes[0].ValueToSpanPixels(height));
                    if (myrect.Contains(e.X, e.Y) && channelPlot.Annotations[0].Visible)
                    {
                        this.channelPlot.Annotations.TextBox[1].Visible = true;
                    }
                    else
                    {
                        this.channelPlot.Annotations.TextBox[1].Visible = false;
                    }
                }

                // PixelsToValue turns the mouse's pixel X into an OLE date on the X axis.
                double dblPlot1 = channelPlot.XAxes[0].PixelsToValue(e.X);
                DateTime dateTime1 = DateTime.FromOADate(dblPlot1);
                graphrealdatelabel.Text = MainForm.ReturnCorrectDateFormat(dateTime1);
            }
            catch
            { }
        }

        /// <summary>
        /// Fits only the Y axis to the data and leaves the X range as it is.
        /// </summary>
        private void zoomscalebtn_Click(object sender, EventArgs e)
        {
            channelPlot.YAxes[0].Tracking.ZoomToFitAll();
        }
	}
	#endregion
}
