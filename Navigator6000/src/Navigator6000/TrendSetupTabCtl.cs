/*
 * Provides a WinForms user control that edits a TrendWidget through four tabs: labels, channels,
 * display and update rate. Each change handler reads the current selection (the labelscomboBox
 * item or the ChanneklistBox index) and writes the edited value into the widget. Label settings go
 * to the objects in Labels, trace styling goes to trendplot.Channels.Trace, and per-channel and
 * trend-wide settings go through a read-modify-write of Trend_S and its Channel_S list. Picking a
 * label or channel runs the reverse path and fills the fields from the widget; those assignments
 * fire the same change handlers, which write the values straight back. ChanneklistBox,
 * ChannelscomboBox, trendplot.Channels and Channel_S are parallel lists that must keep the same
 * order. Most handlers wrap their body in an empty catch, so a bad parse, missing selection or
 * empty label slot stops the handler at the failing step without raising.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SourceLibrary.Windows.Forms;
using SourceLibrary;

namespace Navigator6000
{
	public class TrendSetupTabCtl : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TabControl trendTabControl;
		public System.Windows.Forms.TabPage labelstabPage;
		public System.Windows.Forms.TextBox fonttextBox;
		public System.Windows.Forms.TabPage channelstabPage;
		public System.Windows.Forms.Button addChanBtn;
		/// <summary>
		/// Holds whichever of traceNametextBox, traceMintextBox or traceMaxtextBox was last
		/// clicked, as set by traceNametextBox_Click. It is null until one of them is clicked, and
		/// it is public so code outside this control can read it.
		/// </summary>
		public TextBox ClickedTextBox;
		public System.Windows.Forms.Button deleteChanBtn;
		/// <summary>
		/// Its SelectedIndex chooses the channel that every trace, alarm and enable handler edits.
		/// Its indices line up with ChannelscomboBox, trendplot.Channels and Trend_S.Channel_S.
		/// </summary>
		public System.Windows.Forms.ListBox ChanneklistBox;
        public NumericUpDown labelsPrecisionnumericUpDown;
		public Label labelsPrecisionLabel;
		private Button fontBtn;
		public Label fontLabel;
		public Label labelnameLabel;
		/// <summary>
		/// Item 0 is "(Select A Label)" and items 1 to 10 are Label1 to Label10, which map to
		/// Labels[0] to Labels[9]. Handlers get that index either as SelectedIndex - 1 or by
		/// parsing the number after "Label".
		/// </summary>
		public ComboBox labelscomboBox;
		public Label label1NameLabel;
		public TextBox labelNametextBox;
		public Label label1ColorLabel;
		public ColorPicker labelcolorPicker;
		
		public Label traceColorLabel;
		public CheckBox channelEnablecheckBox;
		public ComboBox markerTypecomboBox;
		public Label markerTypelabel;
		public ComboBox markerSizecomboBox;
		public Label markerSizelabel;
		public ComboBox lineTypecomboBox;
		public Label lineTypelabel1;
		public ComboBox lineSizecomboBox;
		public Label lineSizelabel;
		public ColorPicker tracecolorPicker;
		public Label traceIdLabel;
		public TextBox traceNametextBox;
		public Label halarmsplabel;
		public TextBox hAlarmSPtextBox;
		public Label lalarmsplabel;
		public TextBox lalarmsptextBox;
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null, which is why Dispose
		/// checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TabControl channeltabControl;
		public TabPage tracetabPage;
		public TabPage alarmtabPage;
		public Label alarmColorlabel;
		private ColorPicker alarmcolorPicker;

		public TabPage displaytabPage;
		public TabPage updateratetabpage;
		public Label displayNamelabel;
		public TextBox displayNametextBox;
		public Label displayStylelabel;
		public ComboBox displayStylecomboBox;
		public Label updateRatelabel;
		public TextBox updateRatetextBox;

		public Label traceMinLabel;
		public TextBox traceMintextBox;
		public TextBox traceMaxtextBox;
		public Label traceMaxLabel;
		public Button clearChanIDBtn;
		public GroupBox yaxesScalegroupBox;
		public RadioButton useChannelRadioButton;
		/// <summary>
		/// Chooses the channel whose YMin and YMax scale YAxes[0]. The min/max handlers compare its
		/// SelectedIndex with ChanneklistBox's, so both lists must list channels in the same order.
		/// </summary>
		public ComboBox ChannelscomboBox;
		public RadioButton rotateYRadioButton;
		public TextBox rotateSectextBox;
		public Label seclabel;
		public Button clearLableIDBtn;
		public Label labelTextlabel;
		public TextBox labeltextBox;
		public GroupBox minmaxgroupBox;
		public CheckBox minmaxcheckBox;
		public TabPage enabletabPage;
		public Button clearMinBtn;
		public Button clearMaxBtn;
		public CheckBox internalAlarmcheckBox;

		/// <summary>
		/// The widget being edited, which every handler dereferences. The TrendWidget constructor
		/// sets it; with the parameterless constructor it stays null unless assigned from outside,
		/// and handlers then end in their catch blocks.
		/// </summary>
		public TrendWidget m_trendWidget;
		public Button labelcreateBtn;
		public Button labeldeleteBtn;
		public Label labelOverrangeLabel;
		public TextBox labelOverrangetextBox;


		/// <summary>
		/// Parameterless constructor: builds the controls and empties both channel lists.
		/// </summary>
		public TrendSetupTabCtl()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The three trace text boxes share one Click handler that records which box was
			// clicked. Only this constructor hooks it; the TrendWidget constructor does not.
			traceNametextBox.Click += new EventHandler(traceNametextBox_Click);
			traceMintextBox.Click += new EventHandler(traceNametextBox_Click);
			traceMaxtextBox.Click += new EventHandler(traceNametextBox_Click);
			// Both channel lists start empty. Items must then be added in the same order as
			// trendplot.Channels and Channel_S so that index-based deletes and lookups stay
			// aligned.
			ChanneklistBox.Items.Clear();
			ChannelscomboBox.Items.Clear();

		}
		/// <summary>
		/// Builds the same controls and binds them to aTrendWidget. It does not hook
		/// traceNametextBox_Click, so ClickedTextBox stays null for instances built this way.
		/// </summary>
		public TrendSetupTabCtl(TrendWidget aTrendWidget)
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_trendWidget = aTrendWidget;
			ChanneklistBox.Items.Clear();
			ChannelscomboBox.Items.Clear();

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose; the finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.trendTabControl = new System.Windows.Forms.TabControl();
			this.labelstabPage = new System.Windows.Forms.TabPage();
			this.labelOverrangetextBox = new System.Windows.Forms.TextBox();
			this.labelOverrangeLabel = new System.Windows.Forms.Label();
			this.labeldeleteBtn = new System.Windows.Forms.Button();
			this.labelcreateBtn = new System.Windows.Forms.Button();
			this.labeltextBox = new System.Windows.Forms.TextBox();
			this.labelTextlabel = new System.Windows.Forms.Label();
			this.clearLableIDBtn = new System.Windows.Forms.Button();
			this.fontBtn = new System.Windows.Forms.Button();
			this.fonttextBox = new System.Windows.Forms.TextBox();
			this.labelsPrecisionnumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.labelsPrecisionLabel = new System.Windows.Forms.Label();
			this.fontLabel = new System.Windows.Forms.Label();
			this.labelnameLabel = new System.Windows.Forms.Label();
			this.labelscomboBox = new System.Windows.Forms.ComboBox();
			this.label1NameLabel = new System.Windows.Forms.Label();
			this.labelNametextBox = new System.Windows.Forms.TextBox();
			this.label1ColorLabel = new System.Windows.Forms.Label();
			this.labelcolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.channelstabPage = new System.Windows.Forms.TabPage();
			this.ChanneklistBox = new System.Windows.Forms.ListBox();
			this.channeltabControl = new System.Windows.Forms.TabControl();
			this.tracetabPage = new System.Windows.Forms.TabPage();
			this.minmaxgroupBox = new System.Windows.Forms.GroupBox();
			this.clearMaxBtn = new System.Windows.Forms.Button();
			this.clearMinBtn = new System.Windows.Forms.Button();
			this.minmaxcheckBox = new System.Windows.Forms.CheckBox();
			this.traceMinLabel = new System.Windows.Forms.Label();
			this.traceMintextBox = new System.Windows.Forms.TextBox();
			this.traceMaxLabel = new System.Windows.Forms.Label();
			this.traceMaxtextBox = new System.Windows.Forms.TextBox();
			this.clearChanIDBtn = new System.Windows.Forms.Button();
			this.traceNametextBox = new System.Windows.Forms.TextBox();
			this.traceIdLabel = new System.Windows.Forms.Label();
			this.lineTypelabel1 = new System.Windows.Forms.Label();
			this.traceColorLabel = new System.Windows.Forms.Label();
			this.lineTypecomboBox = new System.Windows.Forms.ComboBox();
			this.markerSizelabel = new System.Windows.Forms.Label();
			this.lineSizecomboBox = new System.Windows.Forms.ComboBox();
			this.markerSizecomboBox = new System.Windows.Forms.ComboBox();
			this.lineSizelabel = new System.Windows.Forms.Label();
			this.markerTypelabel = new System.Windows.Forms.Label();
			this.markerTypecomboBox = new System.Windows.Forms.ComboBox();
			this.tracecolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.alarmtabPage = new System.Windows.Forms.TabPage();
			this.internalAlarmcheckBox = new System.Windows.Forms.CheckBox();
			this.alarmcolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.alarmColorlabel = new System.Windows.Forms.Label();
			this.halarmsplabel = new System.Windows.Forms.Label();
			this.hAlarmSPtextBox = new System.Windows.Forms.TextBox();
			this.lalarmsplabel = new System.Windows.Forms.Label();
			this.lalarmsptextBox = new System.Windows.Forms.TextBox();
			this.enabletabPage = new System.Windows.Forms.TabPage();
			this.channelEnablecheckBox = new System.Windows.Forms.CheckBox();
			this.deleteChanBtn = new System.Windows.Forms.Button();
			this.addChanBtn = new System.Windows.Forms.Button();
			this.displaytabPage = new System.Windows.Forms.TabPage();
			this.yaxesScalegroupBox = new System.Windows.Forms.GroupBox();
			this.seclabel = new System.Windows.Forms.Label();
			this.rotateSectextBox = new System.Windows.Forms.TextBox();
			this.rotateYRadioButton = new System.Windows.Forms.RadioButton();
			this.ChannelscomboBox = new System.Windows.Forms.ComboBox();
			this.useChannelRadioButton = new System.Windows.Forms.RadioButton();
			this.displayStylecomboBox = new System.Windows.Forms.ComboBox();
			this.displayStylelabel = new System.Windows.Forms.Label();
			this.displayNametextBox = new System.Windows.Forms.TextBox();
			this.displayNamelabel = new System.Windows.Forms.Label();
			this.updateratetabpage = new System.Windows.Forms.TabPage();
			this.updateRatetextBox = new System.Windows.Forms.TextBox();
			this.updateRatelabel = new System.Windows.Forms.Label();
			this.trendTabControl.SuspendLayout();
			this.labelstabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelsPrecisionnumericUpDown)).BeginInit();
			this.channelstabPage.SuspendLayout();
			this.channeltabControl.SuspendLayout();
			this.tracetabPage.SuspendLayout();
			this.minmaxgroupBox.SuspendLayout();
			this.alarmtabPage.SuspendLayout();
			this.enabletabPage.SuspendLayout();
			this.displaytabPage.SuspendLayout();
			this.yaxesScalegroupBox.SuspendLayout();
			this.updateratetabpage.SuspendLayout();
			this.SuspendLayout();
			// 
			// trendTabControl
			// 
			this.trendTabControl.Controls.Add(this.labelstabPage);
			this.trendTabControl.Controls.Add(this.channelstabPage);
			this.trendTabControl.Controls.Add(this.displaytabPage);
			this.trendTabControl.Controls.Add(this.updateratetabpage);
			this.trendTabControl.Location = new System.Drawing.Point(0, 0);
			this.trendTabControl.Name = "trendTabControl";
			this.trendTabControl.SelectedIndex = 0;
			this.trendTabControl.Size = new System.Drawing.Size(328, 280);
			this.trendTabControl.TabIndex = 0;
			this.trendTabControl.SelectedIndexChanged += new System.EventHandler(this.channelstabPage_Click);
			// 
			// labelstabPage
			// 
			this.labelstabPage.Controls.Add(this.labelOverrangetextBox);
			this.labelstabPage.Controls.Add(this.labelOverrangeLabel);
			this.labelstabPage.Controls.Add(this.labeldeleteBtn);
			this.labelstabPage.Controls.Add(this.labelcreateBtn);
			this.labelstabPage.Controls.Add(this.labeltextBox);
			this.labelstabPage.Controls.Add(this.labelTextlabel);
			this.labelstabPage.Controls.Add(this.clearLableIDBtn);
			this.labelstabPage.Controls.Add(this.fontBtn);
			this.labelstabPage.Controls.Add(this.fonttextBox);
			this.labelstabPage.Controls.Add(this.labelsPrecisionnumericUpDown);
			this.labelstabPage.Controls.Add(this.labelsPrecisionLabel);
			this.labelstabPage.Controls.Add(this.fontLabel);
			this.labelstabPage.Controls.Add(this.labelnameLabel);
			this.labelstabPage.Controls.Add(this.labelscomboBox);
			this.labelstabPage.Controls.Add(this.label1NameLabel);
			this.labelstabPage.Controls.Add(this.labelNametextBox);
			this.labelstabPage.Controls.Add(this.label1ColorLabel);
			this.labelstabPage.Controls.Add(this.labelcolorPicker);
			this.labelstabPage.Location = new System.Drawing.Point(4, 22);
			this.labelstabPage.Name = "labelstabPage";
			this.labelstabPage.Size = new System.Drawing.Size(320, 254);
			this.labelstabPage.TabIndex = 0;
			this.labelstabPage.Text = "Labels";
			// 
			// labelOverrangetextBox
			// 
			this.labelOverrangetextBox.Location = new System.Drawing.Point(104, 184);
			this.labelOverrangetextBox.Name = "labelOverrangetextBox";
			this.labelOverrangetextBox.Size = new System.Drawing.Size(192, 20);
			this.labelOverrangetextBox.TabIndex = 53;
			this.labelOverrangetextBox.TextChanged += new System.EventHandler(this.labelOverrangetextBox_TextChanged);
			// 
			// labelOverrangeLabel
			// 
			this.labelOverrangeLabel.Location = new System.Drawing.Point(10, 188);
			this.labelOverrangeLabel.Name = "labelOverrangeLabel";
			this.labelOverrangeLabel.Size = new System.Drawing.Size(92, 23);
			this.labelOverrangeLabel.TabIndex = 52;
			this.labelOverrangeLabel.Text = "Over Range:";
			// 
			// labeldeleteBtn
			// 
			this.labeldeleteBtn.BackColor = System.Drawing.Color.AliceBlue;
			this.labeldeleteBtn.Location = new System.Drawing.Point(248, 22);
			this.labeldeleteBtn.Name = "labeldeleteBtn";
			this.labeldeleteBtn.Size = new System.Drawing.Size(56, 23);
			this.labeldeleteBtn.TabIndex = 51;
			this.labeldeleteBtn.Text = "Delete";
			this.labeldeleteBtn.UseVisualStyleBackColor = false;
			this.labeldeleteBtn.Click += new System.EventHandler(this.labeldeleteBtn_Click);
			// 
			// labelcreateBtn
			// 
			this.labelcreateBtn.BackColor = System.Drawing.Color.AliceBlue;
			this.labelcreateBtn.Location = new System.Drawing.Point(192, 22);
			this.labelcreateBtn.Name = "labelcreateBtn";
			this.labelcreateBtn.Size = new System.Drawing.Size(56, 23);
			this.labelcreateBtn.TabIndex = 50;
			this.labelcreateBtn.Text = "Create";
			this.labelcreateBtn.UseVisualStyleBackColor = false;
			this.labelcreateBtn.Click += new System.EventHandler(this.labelcreateBtn_Click);
			// 
			// labeltextBox
			// 
			this.labeltextBox.Location = new System.Drawing.Point(83, 56);
			this.labeltextBox.Name = "labeltextBox";
			this.labeltextBox.Size = new System.Drawing.Size(216, 20);
			this.labeltextBox.TabIndex = 49;
			this.labeltextBox.TextChanged += new System.EventHandler(this.labeltextBox_TextChanged);
			// 
			// labelTextlabel
			// 
			this.labelTextlabel.Location = new System.Drawing.Point(10, 58);
			this.labelTextlabel.Name = "labelTextlabel";
			this.labelTextlabel.Size = new System.Drawing.Size(48, 12);
			this.labelTextlabel.TabIndex = 48;
			this.labelTextlabel.Text = "Text:";
			// 
			// clearLableIDBtn
			// 
			this.clearLableIDBtn.Location = new System.Drawing.Point(256, 90);
			this.clearLableIDBtn.Name = "clearLableIDBtn";
			this.clearLableIDBtn.Size = new System.Drawing.Size(46, 20);
			this.clearLableIDBtn.TabIndex = 47;
			this.clearLableIDBtn.Text = "Clear";
			this.clearLableIDBtn.Click += new System.EventHandler(this.clearLableIDBtn_Click);
			// 
			// fontBtn
			// 
			this.fontBtn.Location = new System.Drawing.Point(275, 159);
			this.fontBtn.Name = "fontBtn";
			this.fontBtn.Size = new System.Drawing.Size(24, 19);
			this.fontBtn.TabIndex = 43;
			this.fontBtn.Text = "...";
			this.fontBtn.Click += new System.EventHandler(this.fontBtn_Click);
			// 
			// fonttextBox
			// 
			this.fonttextBox.Location = new System.Drawing.Point(80, 158);
			this.fonttextBox.Name = "fonttextBox";
			this.fonttextBox.Size = new System.Drawing.Size(216, 20);
			this.fonttextBox.TabIndex = 46;
			// 
			// labelsPrecisionnumericUpDown
			// 
			this.labelsPrecisionnumericUpDown.Location = new System.Drawing.Point(251, 212);
			this.labelsPrecisionnumericUpDown.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.labelsPrecisionnumericUpDown.Name = "labelsPrecisionnumericUpDown";
			this.labelsPrecisionnumericUpDown.Size = new System.Drawing.Size(50, 20);
			this.labelsPrecisionnumericUpDown.TabIndex = 45;
			this.labelsPrecisionnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.labelsPrecisionnumericUpDown.ValueChanged += new System.EventHandler(this.labelsPrecisionnumericUpDown_ValueChanged);
			// 
			// labelsPrecisionLabel
			// 
			this.labelsPrecisionLabel.Location = new System.Drawing.Point(180, 214);
			this.labelsPrecisionLabel.Name = "labelsPrecisionLabel";
			this.labelsPrecisionLabel.Size = new System.Drawing.Size(64, 18);
			this.labelsPrecisionLabel.TabIndex = 44;
			this.labelsPrecisionLabel.Text = "Precision:";
			// 
			// fontLabel
			// 
			this.fontLabel.Location = new System.Drawing.Point(10, 160);
			this.fontLabel.Name = "fontLabel";
			this.fontLabel.Size = new System.Drawing.Size(40, 14);
			this.fontLabel.TabIndex = 42;
			this.fontLabel.Text = "Font:";
			// 
			// labelnameLabel
			// 
			this.labelnameLabel.Location = new System.Drawing.Point(10, 22);
			this.labelnameLabel.Name = "labelnameLabel";
			this.labelnameLabel.Size = new System.Drawing.Size(48, 12);
			this.labelnameLabel.TabIndex = 40;
			this.labelnameLabel.Text = "Label:";
			// 
			// labelscomboBox
			// 
			this.labelscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.labelscomboBox.Items.AddRange(new object[] {
            "(Select A Label)",
            "Label1",
            "Label2",
            "Label3",
            "Label4",
            "Label5",
            "Label6",
            "Label7",
            "Label8",
            "Label9",
            "Label10"});
			this.labelscomboBox.Location = new System.Drawing.Point(83, 22);
			this.labelscomboBox.Name = "labelscomboBox";
			this.labelscomboBox.Size = new System.Drawing.Size(109, 21);
			this.labelscomboBox.TabIndex = 41;
			this.labelscomboBox.SelectedIndexChanged += new System.EventHandler(this.labelscomboBox_SelectedIndexChanged);
			// 
			// label1NameLabel
			// 
			this.label1NameLabel.Location = new System.Drawing.Point(10, 92);
			this.label1NameLabel.Name = "label1NameLabel";
			this.label1NameLabel.Size = new System.Drawing.Size(68, 14);
			this.label1NameLabel.TabIndex = 36;
			this.label1NameLabel.Text = "OPC Item:";
			// 
			// labelNametextBox
			// 
			this.labelNametextBox.Location = new System.Drawing.Point(83, 90);
			this.labelNametextBox.Name = "labelNametextBox";
			this.labelNametextBox.Size = new System.Drawing.Size(173, 20);
			this.labelNametextBox.TabIndex = 37;
			this.labelNametextBox.TextChanged += new System.EventHandler(this.labelNametextBox_TextChanged);
			this.labelNametextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			// 
			// label1ColorLabel
			// 
			this.label1ColorLabel.Location = new System.Drawing.Point(10, 126);
			this.label1ColorLabel.Name = "label1ColorLabel";
			this.label1ColorLabel.Size = new System.Drawing.Size(40, 14);
			this.label1ColorLabel.TabIndex = 38;
			this.label1ColorLabel.Text = "Color:";
			// 
			// labelcolorPicker
			// 
			this.labelcolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelcolorPicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelcolorPicker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelcolorPicker.Location = new System.Drawing.Point(83, 124);
			this.labelcolorPicker.Name = "labelcolorPicker";
			this.labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.labelcolorPicker.Size = new System.Drawing.Size(216, 20);
			this.labelcolorPicker.TabIndex = 39;
			this.labelcolorPicker.SelectedColorChanged += new System.EventHandler(this.labelcolorPicker_SelectedColorChanged);
			// 
			// channelstabPage
			// 
			this.channelstabPage.Controls.Add(this.ChanneklistBox);
			this.channelstabPage.Controls.Add(this.channeltabControl);
			this.channelstabPage.Controls.Add(this.deleteChanBtn);
			this.channelstabPage.Controls.Add(this.addChanBtn);
			this.channelstabPage.Location = new System.Drawing.Point(4, 22);
			this.channelstabPage.Name = "channelstabPage";
			this.channelstabPage.Size = new System.Drawing.Size(320, 254);
			this.channelstabPage.TabIndex = 1;
			this.channelstabPage.Text = "Channels";
			this.channelstabPage.Click += new System.EventHandler(this.channelstabPage_Click);
			// 
			// ChanneklistBox
			// 
			this.ChanneklistBox.Location = new System.Drawing.Point(4, 8);
			this.ChanneklistBox.Name = "ChanneklistBox";
			this.ChanneklistBox.Size = new System.Drawing.Size(100, 212);
			this.ChanneklistBox.TabIndex = 40;
			this.ChanneklistBox.SelectedIndexChanged += new System.EventHandler(this.ChanneklistBox_SelectedIndexChanged);
			// 
			// channeltabControl
			// 
			this.channeltabControl.Controls.Add(this.tracetabPage);
			this.channeltabControl.Controls.Add(this.alarmtabPage);
			this.channeltabControl.Controls.Add(this.enabletabPage);
			this.channeltabControl.Location = new System.Drawing.Point(104, 8);
			this.channeltabControl.Name = "channeltabControl";
			this.channeltabControl.SelectedIndex = 0;
			this.channeltabControl.Size = new System.Drawing.Size(216, 240);
			this.channeltabControl.TabIndex = 39;
			// 
			// tracetabPage
			// 
			this.tracetabPage.Controls.Add(this.minmaxgroupBox);
			this.tracetabPage.Controls.Add(this.clearChanIDBtn);
			this.tracetabPage.Controls.Add(this.traceNametextBox);
			this.tracetabPage.Controls.Add(this.traceIdLabel);
			this.tracetabPage.Controls.Add(this.lineTypelabel1);
			this.tracetabPage.Controls.Add(this.traceColorLabel);
			this.tracetabPage.Controls.Add(this.lineTypecomboBox);
			this.tracetabPage.Controls.Add(this.markerSizelabel);
			this.tracetabPage.Controls.Add(this.lineSizecomboBox);
			this.tracetabPage.Controls.Add(this.markerSizecomboBox);
			this.tracetabPage.Controls.Add(this.lineSizelabel);
			this.tracetabPage.Controls.Add(this.markerTypelabel);
			this.tracetabPage.Controls.Add(this.markerTypecomboBox);
			this.tracetabPage.Controls.Add(this.tracecolorPicker);
			this.tracetabPage.Location = new System.Drawing.Point(4, 22);
			this.tracetabPage.Name = "tracetabPage";
			this.tracetabPage.Size = new System.Drawing.Size(208, 214);
			this.tracetabPage.TabIndex = 0;
			this.tracetabPage.Text = "Trace";
			// 
			// minmaxgroupBox
			// 
			this.minmaxgroupBox.Controls.Add(this.clearMaxBtn);
			this.minmaxgroupBox.Controls.Add(this.clearMinBtn);
			this.minmaxgroupBox.Controls.Add(this.minmaxcheckBox);
			this.minmaxgroupBox.Controls.Add(this.traceMinLabel);
			this.minmaxgroupBox.Controls.Add(this.traceMintextBox);
			this.minmaxgroupBox.Controls.Add(this.traceMaxLabel);
			this.minmaxgroupBox.Controls.Add(this.traceMaxtextBox);
			this.minmaxgroupBox.Location = new System.Drawing.Point(4, 136);
			this.minmaxgroupBox.Name = "minmaxgroupBox";
			this.minmaxgroupBox.Size = new System.Drawing.Size(202, 78);
			this.minmaxgroupBox.TabIndex = 49;
			this.minmaxgroupBox.TabStop = false;
			this.minmaxgroupBox.Text = "Min && Max";
			// 
			// clearMaxBtn
			// 
			this.clearMaxBtn.Location = new System.Drawing.Point(154, 54);
			this.clearMaxBtn.Name = "clearMaxBtn";
			this.clearMaxBtn.Size = new System.Drawing.Size(46, 22);
			this.clearMaxBtn.TabIndex = 50;
			this.clearMaxBtn.Text = "Clear";
			this.clearMaxBtn.Click += new System.EventHandler(this.clearMaxBtn_Click);
			// 
			// clearMinBtn
			// 
			this.clearMinBtn.Location = new System.Drawing.Point(154, 32);
			this.clearMinBtn.Name = "clearMinBtn";
			this.clearMinBtn.Size = new System.Drawing.Size(46, 22);
			this.clearMinBtn.TabIndex = 49;
			this.clearMinBtn.Text = "Clear";
			this.clearMinBtn.Click += new System.EventHandler(this.clearMinBtn_Click);
			// 
			// minmaxcheckBox
			// 
			this.minmaxcheckBox.Location = new System.Drawing.Point(8, 16);
			this.minmaxcheckBox.Name = "minmaxcheckBox";
			this.minmaxcheckBox.Size = new System.Drawing.Size(120, 16);
			this.minmaxcheckBox.TabIndex = 46;
			this.minmaxcheckBox.Text = "Use OPC Item";
			this.minmaxcheckBox.CheckedChanged += new System.EventHandler(this.minmaxcheckBox_CheckedChanged);
			// 
			// traceMinLabel
			// 
			this.traceMinLabel.Location = new System.Drawing.Point(8, 36);
			this.traceMinLabel.Name = "traceMinLabel";
			this.traceMinLabel.Size = new System.Drawing.Size(38, 14);
			this.traceMinLabel.TabIndex = 42;
			this.traceMinLabel.Text = "Min:";
			// 
			// traceMintextBox
			// 
			this.traceMintextBox.BackColor = System.Drawing.Color.White;
			this.traceMintextBox.Location = new System.Drawing.Point(48, 34);
			this.traceMintextBox.Name = "traceMintextBox";
			this.traceMintextBox.Size = new System.Drawing.Size(106, 20);
			this.traceMintextBox.TabIndex = 43;
			this.traceMintextBox.Text = "0";
			this.traceMintextBox.TextChanged += new System.EventHandler(this.traceMintextBox_TextChanged);
			this.traceMintextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			this.traceMintextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// traceMaxLabel
			// 
			this.traceMaxLabel.Location = new System.Drawing.Point(8, 56);
			this.traceMaxLabel.Name = "traceMaxLabel";
			this.traceMaxLabel.Size = new System.Drawing.Size(38, 14);
			this.traceMaxLabel.TabIndex = 44;
			this.traceMaxLabel.Text = "Max:";
			// 
			// traceMaxtextBox
			// 
			this.traceMaxtextBox.BackColor = System.Drawing.Color.White;
			this.traceMaxtextBox.Location = new System.Drawing.Point(48, 54);
			this.traceMaxtextBox.Name = "traceMaxtextBox";
			this.traceMaxtextBox.Size = new System.Drawing.Size(104, 20);
			this.traceMaxtextBox.TabIndex = 45;
			this.traceMaxtextBox.Text = "100";
			this.traceMaxtextBox.TextChanged += new System.EventHandler(this.traceMaxtextBox_TextChanged);
			this.traceMaxtextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			this.traceMaxtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// clearChanIDBtn
			// 
			this.clearChanIDBtn.Location = new System.Drawing.Point(160, 114);
			this.clearChanIDBtn.Name = "clearChanIDBtn";
			this.clearChanIDBtn.Size = new System.Drawing.Size(46, 22);
			this.clearChanIDBtn.TabIndex = 48;
			this.clearChanIDBtn.Text = "Clear";
			this.clearChanIDBtn.Click += new System.EventHandler(this.clearChanIDBtn_Click);
			// 
			// traceNametextBox
			// 
			this.traceNametextBox.Location = new System.Drawing.Point(72, 114);
			this.traceNametextBox.Name = "traceNametextBox";
			this.traceNametextBox.Size = new System.Drawing.Size(88, 20);
			this.traceNametextBox.TabIndex = 41;
			this.traceNametextBox.TextChanged += new System.EventHandler(this.traceNametextBox_TextChanged);
			this.traceNametextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			// 
			// traceIdLabel
			// 
			this.traceIdLabel.Location = new System.Drawing.Point(2, 114);
			this.traceIdLabel.Name = "traceIdLabel";
			this.traceIdLabel.Size = new System.Drawing.Size(68, 14);
			this.traceIdLabel.TabIndex = 38;
			this.traceIdLabel.Text = "OPC Item:";
			// 
			// lineTypelabel1
			// 
			this.lineTypelabel1.Location = new System.Drawing.Point(2, 48);
			this.lineTypelabel1.Name = "lineTypelabel1";
			this.lineTypelabel1.Size = new System.Drawing.Size(88, 23);
			this.lineTypelabel1.TabIndex = 30;
			this.lineTypelabel1.Text = "Line Type:";
			// 
			// traceColorLabel
			// 
			this.traceColorLabel.Location = new System.Drawing.Point(2, 92);
			this.traceColorLabel.Name = "traceColorLabel";
			this.traceColorLabel.Size = new System.Drawing.Size(44, 20);
			this.traceColorLabel.TabIndex = 25;
			this.traceColorLabel.Text = "Color:";
			// 
			// lineTypecomboBox
			// 
			this.lineTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lineTypecomboBox.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash"});
			this.lineTypecomboBox.Location = new System.Drawing.Point(104, 48);
			this.lineTypecomboBox.Name = "lineTypecomboBox";
			this.lineTypecomboBox.Size = new System.Drawing.Size(102, 21);
			this.lineTypecomboBox.TabIndex = 31;
			this.lineTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.lineTypecomboBox_SelectedIndexChanged);
			// 
			// markerSizelabel
			// 
			this.markerSizelabel.Location = new System.Drawing.Point(2, 26);
			this.markerSizelabel.Name = "markerSizelabel";
			this.markerSizelabel.Size = new System.Drawing.Size(88, 23);
			this.markerSizelabel.TabIndex = 28;
			this.markerSizelabel.Text = "Marker Size:";
			// 
			// lineSizecomboBox
			// 
			this.lineSizecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lineSizecomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
			this.lineSizecomboBox.Location = new System.Drawing.Point(104, 70);
			this.lineSizecomboBox.Name = "lineSizecomboBox";
			this.lineSizecomboBox.Size = new System.Drawing.Size(102, 21);
			this.lineSizecomboBox.TabIndex = 33;
			this.lineSizecomboBox.SelectedIndexChanged += new System.EventHandler(this.lineSizecomboBox_SelectedIndexChanged);
			// 
			// markerSizecomboBox
			// 
			this.markerSizecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.markerSizecomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
			this.markerSizecomboBox.Location = new System.Drawing.Point(104, 26);
			this.markerSizecomboBox.Name = "markerSizecomboBox";
			this.markerSizecomboBox.Size = new System.Drawing.Size(102, 21);
			this.markerSizecomboBox.TabIndex = 29;
			this.markerSizecomboBox.SelectedIndexChanged += new System.EventHandler(this.markerSizecomboBox_SelectedIndexChanged);
			// 
			// lineSizelabel
			// 
			this.lineSizelabel.Location = new System.Drawing.Point(2, 70);
			this.lineSizelabel.Name = "lineSizelabel";
			this.lineSizelabel.Size = new System.Drawing.Size(100, 18);
			this.lineSizelabel.TabIndex = 32;
			this.lineSizelabel.Text = "Line Thickness:";
			// 
			// markerTypelabel
			// 
			this.markerTypelabel.Location = new System.Drawing.Point(2, 4);
			this.markerTypelabel.Name = "markerTypelabel";
			this.markerTypelabel.Size = new System.Drawing.Size(84, 23);
			this.markerTypelabel.TabIndex = 8;
			this.markerTypelabel.Text = "Marker Type:";
			// 
			// markerTypecomboBox
			// 
			this.markerTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.markerTypecomboBox.Items.AddRange(new object[] {
            "None",
            "Circle",
            "Square",
            "Diamond"});
			this.markerTypecomboBox.Location = new System.Drawing.Point(104, 4);
			this.markerTypecomboBox.Name = "markerTypecomboBox";
			this.markerTypecomboBox.Size = new System.Drawing.Size(102, 21);
			this.markerTypecomboBox.TabIndex = 9;
			this.markerTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.markerTypecomboBox_SelectedIndexChanged);
			// 
			// tracecolorPicker
			// 
			this.tracecolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tracecolorPicker.Location = new System.Drawing.Point(72, 92);
			this.tracecolorPicker.Name = "tracecolorPicker";
			this.tracecolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.tracecolorPicker.Size = new System.Drawing.Size(134, 21);
			this.tracecolorPicker.TabIndex = 34;
			this.tracecolorPicker.SelectedColorChanged += new System.EventHandler(this.tracecolorPicker_SelectedColorChanged);
			// 
			// alarmtabPage
			// 
			this.alarmtabPage.Controls.Add(this.internalAlarmcheckBox);
			this.alarmtabPage.Controls.Add(this.alarmcolorPicker);
			this.alarmtabPage.Controls.Add(this.alarmColorlabel);
			this.alarmtabPage.Controls.Add(this.halarmsplabel);
			this.alarmtabPage.Controls.Add(this.hAlarmSPtextBox);
			this.alarmtabPage.Controls.Add(this.lalarmsplabel);
			this.alarmtabPage.Controls.Add(this.lalarmsptextBox);
			this.alarmtabPage.Location = new System.Drawing.Point(4, 22);
			this.alarmtabPage.Name = "alarmtabPage";
			this.alarmtabPage.Size = new System.Drawing.Size(208, 214);
			this.alarmtabPage.TabIndex = 1;
			this.alarmtabPage.Text = "Alarm";
			// 
			// internalAlarmcheckBox
			// 
			this.internalAlarmcheckBox.Checked = true;
			this.internalAlarmcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.internalAlarmcheckBox.Location = new System.Drawing.Point(4, 136);
			this.internalAlarmcheckBox.Name = "internalAlarmcheckBox";
			this.internalAlarmcheckBox.Size = new System.Drawing.Size(104, 24);
			this.internalAlarmcheckBox.TabIndex = 28;
			this.internalAlarmcheckBox.Text = "Internal Alarm";
			this.internalAlarmcheckBox.CheckedChanged += new System.EventHandler(this.internalAlarmcheckBox_CheckedChanged);
			// 
			// alarmcolorPicker
			// 
			this.alarmcolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.alarmcolorPicker.Location = new System.Drawing.Point(4, 100);
			this.alarmcolorPicker.Name = "alarmcolorPicker";
			this.alarmcolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.alarmcolorPicker.Size = new System.Drawing.Size(188, 21);
			this.alarmcolorPicker.TabIndex = 27;
			this.alarmcolorPicker.SelectedColorChanged += new System.EventHandler(this.alarmcolorPicker_SelectedColorChanged);
			// 
			// alarmColorlabel
			// 
			this.alarmColorlabel.Location = new System.Drawing.Point(4, 80);
			this.alarmColorlabel.Name = "alarmColorlabel";
			this.alarmColorlabel.Size = new System.Drawing.Size(104, 20);
			this.alarmColorlabel.TabIndex = 26;
			this.alarmColorlabel.Text = "Color:";
			// 
			// halarmsplabel
			// 
			this.halarmsplabel.Enabled = false;
			this.halarmsplabel.Location = new System.Drawing.Point(4, 20);
			this.halarmsplabel.Name = "halarmsplabel";
			this.halarmsplabel.Size = new System.Drawing.Size(118, 23);
			this.halarmsplabel.TabIndex = 0;
			this.halarmsplabel.Text = "High Alarm Setpoint:";
			// 
			// hAlarmSPtextBox
			// 
			this.hAlarmSPtextBox.Enabled = false;
			this.hAlarmSPtextBox.Location = new System.Drawing.Point(130, 16);
			this.hAlarmSPtextBox.Name = "hAlarmSPtextBox";
			this.hAlarmSPtextBox.Size = new System.Drawing.Size(64, 20);
			this.hAlarmSPtextBox.TabIndex = 2;
			this.hAlarmSPtextBox.TextChanged += new System.EventHandler(this.hAlarmSPtextBox_TextChanged);
			this.hAlarmSPtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// lalarmsplabel
			// 
			this.lalarmsplabel.Enabled = false;
			this.lalarmsplabel.Location = new System.Drawing.Point(4, 48);
			this.lalarmsplabel.Name = "lalarmsplabel";
			this.lalarmsplabel.Size = new System.Drawing.Size(118, 23);
			this.lalarmsplabel.TabIndex = 3;
			this.lalarmsplabel.Text = "Low Alarm Setpoint:";
			// 
			// lalarmsptextBox
			// 
			this.lalarmsptextBox.Enabled = false;
			this.lalarmsptextBox.Location = new System.Drawing.Point(130, 48);
			this.lalarmsptextBox.Name = "lalarmsptextBox";
			this.lalarmsptextBox.Size = new System.Drawing.Size(64, 20);
			this.lalarmsptextBox.TabIndex = 4;
			this.lalarmsptextBox.TextChanged += new System.EventHandler(this.lalarmsptextBox_TextChanged);
			this.lalarmsptextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// enabletabPage
			// 
			this.enabletabPage.Controls.Add(this.channelEnablecheckBox);
			this.enabletabPage.Location = new System.Drawing.Point(4, 22);
			this.enabletabPage.Name = "enabletabPage";
			this.enabletabPage.Size = new System.Drawing.Size(208, 214);
			this.enabletabPage.TabIndex = 2;
			this.enabletabPage.Text = "Enabled";
			// 
			// channelEnablecheckBox
			// 
			this.channelEnablecheckBox.Checked = true;
			this.channelEnablecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.channelEnablecheckBox.Location = new System.Drawing.Point(24, 24);
			this.channelEnablecheckBox.Name = "channelEnablecheckBox";
			this.channelEnablecheckBox.Size = new System.Drawing.Size(88, 16);
			this.channelEnablecheckBox.TabIndex = 38;
			this.channelEnablecheckBox.Text = "Enable";
			this.channelEnablecheckBox.CheckedChanged += new System.EventHandler(this.channelEnablecheckBox_CheckedChanged);
			// 
			// deleteChanBtn
			// 
			this.deleteChanBtn.Location = new System.Drawing.Point(49, 224);
			this.deleteChanBtn.Name = "deleteChanBtn";
			this.deleteChanBtn.Size = new System.Drawing.Size(56, 23);
			this.deleteChanBtn.TabIndex = 3;
			this.deleteChanBtn.Text = "Delete";
			this.deleteChanBtn.Click += new System.EventHandler(this.deleteChanBtn_Click);
			// 
			// addChanBtn
			// 
			this.addChanBtn.Location = new System.Drawing.Point(4, 224);
			this.addChanBtn.Name = "addChanBtn";
			this.addChanBtn.Size = new System.Drawing.Size(44, 23);
			this.addChanBtn.TabIndex = 2;
			this.addChanBtn.Text = "Add";
			this.addChanBtn.Click += new System.EventHandler(this.addChanBtn_Click);
			// 
			// displaytabPage
			// 
			this.displaytabPage.Controls.Add(this.yaxesScalegroupBox);
			this.displaytabPage.Controls.Add(this.displayStylecomboBox);
			this.displaytabPage.Controls.Add(this.displayStylelabel);
			this.displaytabPage.Controls.Add(this.displayNametextBox);
			this.displaytabPage.Controls.Add(this.displayNamelabel);
			this.displaytabPage.Location = new System.Drawing.Point(4, 22);
			this.displaytabPage.Name = "displaytabPage";
			this.displaytabPage.Size = new System.Drawing.Size(320, 254);
			this.displaytabPage.TabIndex = 2;
			this.displaytabPage.Text = "Display";
			// 
			// yaxesScalegroupBox
			// 
			this.yaxesScalegroupBox.Controls.Add(this.seclabel);
			this.yaxesScalegroupBox.Controls.Add(this.rotateSectextBox);
			this.yaxesScalegroupBox.Controls.Add(this.rotateYRadioButton);
			this.yaxesScalegroupBox.Controls.Add(this.ChannelscomboBox);
			this.yaxesScalegroupBox.Controls.Add(this.useChannelRadioButton);
			this.yaxesScalegroupBox.Location = new System.Drawing.Point(16, 104);
			this.yaxesScalegroupBox.Name = "yaxesScalegroupBox";
			this.yaxesScalegroupBox.Size = new System.Drawing.Size(256, 72);
			this.yaxesScalegroupBox.TabIndex = 4;
			this.yaxesScalegroupBox.TabStop = false;
			this.yaxesScalegroupBox.Text = "Y-Axes Scale";
			// 
			// seclabel
			// 
			this.seclabel.Location = new System.Drawing.Point(190, 46);
			this.seclabel.Name = "seclabel";
			this.seclabel.Size = new System.Drawing.Size(58, 20);
			this.seclabel.TabIndex = 4;
			this.seclabel.Text = "seconds.";
			// 
			// rotateSectextBox
			// 
			this.rotateSectextBox.Enabled = false;
			this.rotateSectextBox.Location = new System.Drawing.Point(118, 42);
			this.rotateSectextBox.Name = "rotateSectextBox";
			this.rotateSectextBox.Size = new System.Drawing.Size(72, 20);
			this.rotateSectextBox.TabIndex = 3;
			this.rotateSectextBox.Text = "10";
			this.rotateSectextBox.TextChanged += new System.EventHandler(this.rotateSectextBox_TextChanged);
			this.rotateSectextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// rotateYRadioButton
			// 
			this.rotateYRadioButton.Location = new System.Drawing.Point(8, 40);
			this.rotateYRadioButton.Name = "rotateYRadioButton";
			this.rotateYRadioButton.Size = new System.Drawing.Size(104, 24);
			this.rotateYRadioButton.TabIndex = 2;
			this.rotateYRadioButton.Text = "Rotate every";
			this.rotateYRadioButton.CheckedChanged += new System.EventHandler(this.rotateYRadioButton_CheckedChanged);
			// 
			// ChannelscomboBox
			// 
			this.ChannelscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ChannelscomboBox.Location = new System.Drawing.Point(118, 16);
			this.ChannelscomboBox.Name = "ChannelscomboBox";
			this.ChannelscomboBox.Size = new System.Drawing.Size(121, 21);
			this.ChannelscomboBox.TabIndex = 1;
			this.ChannelscomboBox.SelectedIndexChanged += new System.EventHandler(this.ChannelscomboBox_SelectedIndexChanged);
			// 
			// useChannelRadioButton
			// 
			this.useChannelRadioButton.Checked = true;
			this.useChannelRadioButton.Location = new System.Drawing.Point(8, 16);
			this.useChannelRadioButton.Name = "useChannelRadioButton";
			this.useChannelRadioButton.Size = new System.Drawing.Size(104, 24);
			this.useChannelRadioButton.TabIndex = 0;
			this.useChannelRadioButton.TabStop = true;
			this.useChannelRadioButton.Text = "Use Channel";
			this.useChannelRadioButton.CheckedChanged += new System.EventHandler(this.useChannelRadioButton_CheckedChanged);
			// 
			// displayStylecomboBox
			// 
			this.displayStylecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.displayStylecomboBox.Items.AddRange(new object[] {
            "Small Trend",
            "Medium Trend",
            "Large Trend"});
			this.displayStylecomboBox.Location = new System.Drawing.Point(112, 72);
			this.displayStylecomboBox.Name = "displayStylecomboBox";
			this.displayStylecomboBox.Size = new System.Drawing.Size(128, 21);
			this.displayStylecomboBox.TabIndex = 3;
			this.displayStylecomboBox.SelectedIndexChanged += new System.EventHandler(this.displayStylecomboBox_SelectedIndexChanged);
			// 
			// displayStylelabel
			// 
			this.displayStylelabel.Location = new System.Drawing.Point(16, 72);
			this.displayStylelabel.Name = "displayStylelabel";
			this.displayStylelabel.Size = new System.Drawing.Size(88, 23);
			this.displayStylelabel.TabIndex = 2;
			this.displayStylelabel.Text = "Style:";
			// 
			// displayNametextBox
			// 
			this.displayNametextBox.Location = new System.Drawing.Point(112, 32);
			this.displayNametextBox.Name = "displayNametextBox";
			this.displayNametextBox.Size = new System.Drawing.Size(128, 20);
			this.displayNametextBox.TabIndex = 1;
			this.displayNametextBox.Text = "Plot";
			this.displayNametextBox.TextChanged += new System.EventHandler(this.displayNametextBox_TextChanged);
			// 
			// displayNamelabel
			// 
			this.displayNamelabel.Location = new System.Drawing.Point(16, 32);
			this.displayNamelabel.Name = "displayNamelabel";
			this.displayNamelabel.Size = new System.Drawing.Size(88, 23);
			this.displayNamelabel.TabIndex = 0;
			this.displayNamelabel.Text = "Name:";
			// 
			// updateratetabpage
			// 
			this.updateratetabpage.Controls.Add(this.updateRatetextBox);
			this.updateratetabpage.Controls.Add(this.updateRatelabel);
			this.updateratetabpage.Location = new System.Drawing.Point(4, 22);
			this.updateratetabpage.Name = "updateratetabpage";
			this.updateratetabpage.Size = new System.Drawing.Size(320, 254);
			this.updateratetabpage.TabIndex = 3;
			this.updateratetabpage.Text = "UpdateRate";
			// 
			// updateRatetextBox
			// 
			this.updateRatetextBox.Location = new System.Drawing.Point(160, 56);
			this.updateRatetextBox.Name = "updateRatetextBox";
			this.updateRatetextBox.Size = new System.Drawing.Size(100, 20);
			this.updateRatetextBox.TabIndex = 1;
			this.updateRatetextBox.Text = "1";
			this.updateRatetextBox.TextChanged += new System.EventHandler(this.updateRatetextBox_TextChanged);
			this.updateRatetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// updateRatelabel
			// 
			this.updateRatelabel.Location = new System.Drawing.Point(24, 56);
			this.updateRatelabel.Name = "updateRatelabel";
			this.updateRatelabel.Size = new System.Drawing.Size(136, 23);
			this.updateRatelabel.TabIndex = 0;
			this.updateRatelabel.Text = "Update Rate (Sec.):";
			// 
			// TrendSetupTabCtl
			// 
			this.Controls.Add(this.trendTabControl);
			this.Name = "TrendSetupTabCtl";
			this.Size = new System.Drawing.Size(328, 280);
			this.trendTabControl.ResumeLayout(false);
			this.labelstabPage.ResumeLayout(false);
			this.labelstabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelsPrecisionnumericUpDown)).EndInit();
			this.channelstabPage.ResumeLayout(false);
			this.channeltabControl.ResumeLayout(false);
			this.tracetabPage.ResumeLayout(false);
			this.tracetabPage.PerformLayout();
			this.minmaxgroupBox.ResumeLayout(false);
			this.minmaxgroupBox.PerformLayout();
			this.alarmtabPage.ResumeLayout(false);
			this.alarmtabPage.PerformLayout();
			this.enabletabPage.ResumeLayout(false);
			this.displaytabPage.ResumeLayout(false);
			this.displaytabPage.PerformLayout();
			this.yaxesScalegroupBox.ResumeLayout(false);
			this.yaxesScalegroupBox.PerformLayout();
			this.updateratetabpage.ResumeLayout(false);
			this.updateratetabpage.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the label slot picked in labelscomboBox into the Labels tab. Index 0 clears and
		/// disables every field. Index n (1 to 10) examines Labels[n-1]: an empty slot gets default
		/// values with only Create enabled, while an existing label has its values copied into the
		/// fields, with every editor and Delete enabled.
		/// </summary>
		private void labelscomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nCurrentIdx = labelscomboBox.SelectedIndex;
				switch(nCurrentIdx)
				{
					// The other label handlers return early at index 0, so the clearing
					// assignments in this case write nothing into Labels.
					case 0:
					{
						//selected "(Select A Label)"
						labelNametextBox.Text = "";
						labeltextBox.Text = "";
						labelcolorPicker.SelectedColor = Color.Black;
						labelcreateBtn.Enabled = false;
						labeldeleteBtn.Enabled = false;

						labelTextlabel.Enabled = false;
						labeltextBox.Enabled = false;

						label1NameLabel.Enabled = false;
						labelNametextBox.Enabled = false;
						clearLableIDBtn.Enabled = false;

						label1ColorLabel.Enabled = false;
						labelcolorPicker.Enabled = false;

						fontLabel.Enabled = false;
						fonttextBox.Enabled = false;
						fontBtn.Enabled = false;

						labelsPrecisionLabel.Enabled = false;
						labelsPrecisionnumericUpDown.Enabled = false;

						labelOverrangetextBox.Text = "";

					}break;
					case 1:
					{
						// Empty slot: the defaults shown here are what labelcreateBtn_Click reads
						// when it builds the label. For example, picking "Label3" reaches case 3
						// and examines Labels[2].
						if(m_trendWidget.Labels[0] == null)
						{
							// These Text and SelectedColor assignments fire the label change
							// handlers. With no label in the slot, their writes end in the catch
							// blocks or, for the over-range box, in its null check.
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							// The default text is the item's own caption, e.g. "Label1".
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							// This font string only fills the text box, in the same "Name, Size
							// pt, Style" form used for existing labels; no Font object is created
							// here.
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							// The editors stay disabled until the label exists, so nothing can be
							// typed into an empty slot. Only Create is clickable.
							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							// Setting labelNametextBox.Text fires labelNametextBox_TextChanged,
							// which toggles labeltextBox.Enabled by whether the name is empty. The
							// explicit Enabled assignments further down run later and override
							// that result.
							labelNametextBox.Text = m_trendWidget.Labels[0].m_Name;
							// Setting labeltextBox.Text fires labeltextBox_TextChanged, which
							// writes the same text back and resizes the label with
							// GetResonableSize.
							labeltextBox.Text = m_trendWidget.Labels[0].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[0].label.ForeColor;
							// Builds "Name, Size pt, Style", e.g. "Arial, 10pt, Bold", which is
							// the same format fontBtn_Click writes.
							fonttextBox.Text = m_trendWidget.Labels[0].label.Font.Name + ", " + m_trendWidget.Labels[0].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[0].label.Font.Style;
							// InitializeComponent limits the up-down to 0..4. A stored precision
							// outside that range makes the Value setter throw, and the catch skips
							// the rest of this branch.
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[0].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							// Setting this text fires labelOverrangetextBox_TextChanged, which
							// stores the trimmed message back into the same label.
							labelOverrangetextBox.Text = m_trendWidget.Labels[0].overangeMsg;
						}
						
					}break;
					// Label2 maps to Labels[1], with the same steps as case 1.
					case 2:
					{
						if(m_trendWidget.Labels[1] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[1].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[1].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[1].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[1].label.Font.Name + ", " + m_trendWidget.Labels[1].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[1].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[1].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;
							

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[1].overangeMsg;
						}
						
					}break;
					// Label3 maps to Labels[2], with the same steps as case 1.
					case 3:
					{
						if(m_trendWidget.Labels[2] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[2].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[2].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[2].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[2].label.Font.Name + ", " + m_trendWidget.Labels[2].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[2].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[2].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[2].overangeMsg;
						}
						
					}break;
					// Label4 maps to Labels[3], with the same steps as case 1.
					case 4:
					{
						if(m_trendWidget.Labels[3] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[3].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[3].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[3].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[3].label.Font.Name + ", " + m_trendWidget.Labels[3].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[3].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[3].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[3].overangeMsg;
						}
						
					}break;
					// Label5 maps to Labels[4], with the same steps as case 1.
					case 5:
					{
						if(m_trendWidget.Labels[4] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[4].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[4].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[4].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[4].label.Font.Name + ", " + m_trendWidget.Labels[4].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[4].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[4].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[4].overangeMsg;
						}
						
					}break;
					// Label6 maps to Labels[5], with the same steps as case 1.
					case 6:
					{
						if(m_trendWidget.Labels[5] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[5].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[5].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[5].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[5].label.Font.Name + ", " + m_trendWidget.Labels[5].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[5].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[5].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[5].overangeMsg;
						}
						
					}break;
					// Label7 maps to Labels[6], with the same steps as case 1.
					case 7:
					{
						if(m_trendWidget.Labels[6] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[6].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[6].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[6].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[6].label.Font.Name + ", " + m_trendWidget.Labels[6].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[6].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[6].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[6].overangeMsg;
						}
						
					}break;
					// Label8 maps to Labels[7], with the same steps as case 1.
					case 8:
					{
						if(m_trendWidget.Labels[7] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[7].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[7].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[7].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[7].label.Font.Name + ", " + m_trendWidget.Labels[7].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[7].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[7].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[7].overangeMsg;
						}
						
					}break;
					// Label9 maps to Labels[8], with the same steps as case 1.
					case 9:
					{
						if(m_trendWidget.Labels[8] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[8].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[8].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[8].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[8].label.Font.Name + ", " + m_trendWidget.Labels[8].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[8].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[8].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[8].overangeMsg;
						}
						
					}break;
					// Label10 maps to Labels[9]; "Label10".Substring(5) is "10", which the parsing
					// handlers also turn into index 9.
					case 10:
					{
						if(m_trendWidget.Labels[9] == null)
						{
							labelNametextBox.Text = "";
							labelcolorPicker.SelectedColor = Color.Black;
							labeltextBox.Text = (String) labelscomboBox.SelectedItem;
							fonttextBox.Text = "Microsoft Sans Serif, 8.25pt, Regular";
							labelsPrecisionnumericUpDown.Value = 1;
							labelcreateBtn.Enabled = true;
							labeldeleteBtn.Enabled = false;

							labelTextlabel.Enabled = false;
							labeltextBox.Enabled = false;

							label1NameLabel.Enabled = false;
							labelNametextBox.Enabled = false;
							clearLableIDBtn.Enabled = false;

							label1ColorLabel.Enabled = false;
							labelcolorPicker.Enabled = false;

							fontLabel.Enabled = false;
							fonttextBox.Enabled = false;
							fontBtn.Enabled = false;

							labelsPrecisionLabel.Enabled = false;
							labelsPrecisionnumericUpDown.Enabled = false;

							labelOverrangetextBox.Text = "";
						}
						else
						{
							labelNametextBox.Text = m_trendWidget.Labels[9].m_Name;
							labeltextBox.Text = m_trendWidget.Labels[9].label.Text;
							labelcolorPicker.SelectedColor = m_trendWidget.Labels[9].label.ForeColor;
							fonttextBox.Text = m_trendWidget.Labels[9].label.Font.Name + ", " + m_trendWidget.Labels[9].label.Font.Size.ToString() + "pt, "+ m_trendWidget.Labels[9].label.Font.Style;
							labelsPrecisionnumericUpDown.Value = (decimal)m_trendWidget.Labels[9].m_Precision;
							labelcreateBtn.Enabled = false;
							labeldeleteBtn.Enabled = true;

							labelTextlabel.Enabled = true;
							labeltextBox.Enabled = true;

							label1NameLabel.Enabled = true;
							labelNametextBox.Enabled = true;
							clearLableIDBtn.Enabled = true;

							label1ColorLabel.Enabled = true;
							labelcolorPicker.Enabled = true;

							fontLabel.Enabled = true;
							fonttextBox.Enabled = true;
							fontBtn.Enabled = true;

							labelsPrecisionLabel.Enabled = true;
							labelsPrecisionnumericUpDown.Enabled = true;

							labelOverrangetextBox.Text = m_trendWidget.Labels[9].overangeMsg;
						}
						
					}break;
				}				
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies the picked color to the selected label's ForeColor. The index comes from the
		/// item text: "Label7".Substring(5) is "7", which parses to 7, and minus 1 gives Labels[6].
		/// </summary>
		private void labelcolorPicker_SelectedColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Index 0 must return before parsing, because "(Select A Label)" has no number
				// after its fifth character and ushort.Parse would throw.
				if(labelscomboBox.SelectedIndex == 0)//selected '(select a label)', ignored.
					return;

				string sCurrentLabel = (string)labelscomboBox.SelectedItem;
				sCurrentLabel = sCurrentLabel.Substring(5);//trim "Label" at the begin.
				int nIdxLabel = (ushort.Parse(sCurrentLabel) - 1);

				// If the slot is empty this dereference throws and the catch drops the color
				// change.
				m_trendWidget.Labels[nIdxLabel].label.ForeColor = labelcolorPicker.SelectedColor;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the pixel size needed to draw text in the given font; it is used to size labels
		/// and the widget's display text box. Null or empty text gets a fixed 52 x 16.
		/// </summary>
		Size GetResonableSize(String text, Font font)
		{
			Size s;
			if(text == null || text == String.Empty) 
			{
				s = new Size(52, 16);
			}
			else 
			{
				// A somewhat slow method for calculating string size.
				using(Graphics g = this.CreateGraphics())
				{
					// Measure the size of the string.
					SizeF stringSize = g.MeasureString(text, font, new SizeF(30000, 30000));
					// Adding 0.99 before truncating rounds fractional sizes up: a width of 40.3
					// becomes 41, while an exact 40.0 stays 40.
					s = new Size((int)(stringSize.Width + 0.99f), (int)(stringSize.Height + 0.99f));
					g.Dispose();
				}
			}
			return s;
		}

		/// <summary>
		/// Opens a FontDialog seeded with the selected label's font. On acceptance it rewrites
		/// fonttextBox, gives the label a new Font built from the dialog's name, size and style,
		/// and resizes the label to fit its text. There is no try/catch, so the selected item must
		/// be one of Label1..Label10 with an existing label.
		/// </summary>
		private void fontBtn_Click(object sender, System.EventArgs e)
		{
			FontDialog fontdg = new FontDialog();
			// ShowEffects off hides the strikeout, underline and color choices, so only name, size
			// and style come back.
			fontdg.ShowEffects = false;

			string sCurrentLabel = (string)labelscomboBox.SelectedItem;
			sCurrentLabel = sCurrentLabel.Substring(5);//trim "Label" at the begin.
			int nIdxLabel = (ushort.Parse(sCurrentLabel) - 1);

			fontdg.Font = m_trendWidget.Labels[nIdxLabel].label.Font;

			// Any result other than Cancel counts as accepted.
			if(fontdg.ShowDialog() != DialogResult.Cancel)
			{
				fonttextBox.Text = fontdg.Font.Name + ", " + fontdg.Font.Size.ToString() + "pt, " + fontdg.Font.Style;
				m_trendWidget.Labels[nIdxLabel].label.Font = new Font(fontdg.Font.Name, fontdg.Font.Size, fontdg.Font.Style);

				// The size is measured with the dialog's font, which has the same name, size and
				// style as the Font just assigned.
				m_trendWidget.Labels[nIdxLabel].Size = GetResonableSize(m_trendWidget.Labels[nIdxLabel].label.Text, fontdg.Font);
			}
			// Reached on both dialog outcomes; an exception above would skip it.
			fontdg.Dispose();
		}

		/// <summary>
		/// Stores the up-down value (0 to 4) into the selected label's m_Precision. The slot is
		/// found with the same "Label" + number parsing as the other label handlers.
		/// </summary>
		private void labelsPrecisionnumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(labelscomboBox.SelectedIndex == 0)//selected '(select a label)', ignored.
					return;

				string sCurrentLabel = (string)labelscomboBox.SelectedItem;
				sCurrentLabel = sCurrentLabel.Substring(5);//trim "Label" at the begin.
				int nIdxLabel = (ushort.Parse(sCurrentLabel) - 1);

				m_trendWidget.Labels[nIdxLabel].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the Trace, Alarm and Enabled tabs from the channel at the new index, reading
		/// styling from trendplot.Channels.Trace and settings from Channel_S. Each assignment fires
		/// the matching change handler, which writes the same value back to that channel.
		/// </summary>
		private void ChanneklistBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				
				int nIdex = ChanneklistBox.SelectedIndex;
				// trend_S is only read in this method, never assigned back.
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;

				//markers
				if(m_trendWidget.trendplot.Channels.Trace[nIdex].Markers.Visible == true)
				{
					// Visible markers map Circle, Square and Diamond to items 1 to 3; any other
					// style leaves the combo where it was. Hidden markers select "None" at index
					// 0.
					if(m_trendWidget.trendplot.Channels.Trace[nIdex].Markers.Style == Iocomp.Types.PlotMarkerStyle.Circle)
					{
						markerTypecomboBox.SelectedIndex = 1;
					}
					else if(m_trendWidget.trendplot.Channels.Trace[nIdex].Markers.Style == Iocomp.Types.PlotMarkerStyle.Square)
					{
						markerTypecomboBox.SelectedIndex = 2;
					}
					else if(m_trendWidget.trendplot.Channels.Trace[nIdex].Markers.Style == Iocomp.Types.PlotMarkerStyle.Diamond)
					{
						markerTypecomboBox.SelectedIndex = 3;
					}
				}
				else
				{
					markerTypecomboBox.SelectedIndex = 0;
				}

				// Combo item i shows size i+1, so marker size 3 selects index 2. A size outside 1
				// to 6 makes the setter throw and ends the fill at this step.
				markerSizecomboBox.SelectedIndex = (m_trendWidget.trendplot.Channels.Trace[nIdex].Markers.Size - 1);

				//line
				if(m_trendWidget.trendplot.Channels.Trace[nIdex].Trace.Style == Iocomp.Types.PlotPenStyle.Solid)
				{
					// Solid, Dot and Dash map to 0, 1 and 2, the same order as the
					// lineTypecomboBox items and lineTypecomboBox_SelectedIndexChanged.
					lineTypecomboBox.SelectedIndex = 0;
				}
				else if(m_trendWidget.trendplot.Channels.Trace[nIdex].Trace.Style == Iocomp.Types.PlotPenStyle.Dot)
				{
					lineTypecomboBox.SelectedIndex = 1;
				}
				if(m_trendWidget.trendplot.Channels.Trace[nIdex].Trace.Style == Iocomp.Types.PlotPenStyle.Dash)
				{
					lineTypecomboBox.SelectedIndex = 2;
				}

				// Thickness 1 to 5 maps to index 0 to 4, e.g. thickness 2 selects "2" at index 1.
				lineSizecomboBox.SelectedIndex = (m_trendWidget.trendplot.Channels.Trace[nIdex].Trace.Thickness - 1);

				//color
				tracecolorPicker.SelectedColor = m_trendWidget.trendplot.Channels.Trace[nIdex].Trace.Color;

				//name
				traceNametextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).name;

				//enabled flag
				this.channelEnablecheckBox.Checked = m_trendWidget.trendplot.Channels.Trace[nIdex].Enabled;
				// The mode checkbox is set before the min/max texts so that
				// traceMintextBox_TextChanged and traceMaxtextBox_TextChanged see the right mode.
				// In OPC mode they return early instead of trying to parse item names. Setting
				// Checked also runs minmaxcheckBox_CheckedChanged, which fills the same boxes
				// first.
				if(((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).useOPCItem == false)
				{
					minmaxcheckBox.Checked = false;
					// "F" prints two decimals by default, e.g. YMin 0 shows "0.00" and YMax 100
					// shows "100.00".
					traceMintextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).YMin.ToString("F");
					traceMaxtextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).YMax.ToString("F");
				}
				else
				{
					minmaxcheckBox.Checked = true;
					traceMintextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).minName;
					traceMaxtextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).maxName;
				}

				//use internal alarm?
				internalAlarmcheckBox.Checked = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).useInternalAlarm;

				//alarm setpoints
				hAlarmSPtextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).HAlarmSP.ToString("F");
				// The setpoints are filled after internalAlarmcheckBox, whose handler may already
				// have filled them with plain ToString(). These "F" values replace that.
				lalarmsptextBox.Text = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).LAlarmSP.ToString("F");
				alarmcolorPicker.SelectedColor = ((TrendWidget.Channel_Struct)trend_S.Channel_S[nIdex]).AlarmColor;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps the marker combo onto the selected channel's trace markers: item 0 hides them, and
		/// items 1 to 3 show them as Circle, Square or Diamond. This is the inverse of the mapping
		/// in ChanneklistBox_SelectedIndexChanged.
		/// </summary>
		private void markerTypecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nChanneIdx = ChanneklistBox.SelectedIndex;
				int nIdex = markerTypecomboBox.SelectedIndex;
				switch(nIdex)
				{
					case 0://Empty
					{
						// "None" only hides the markers and keeps the last Style, so choosing a
						// shape again restores visibility with that shape.
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Visible = false;

					}break;
					case 1://circle
					{
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Visible = true;
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Style = Iocomp.Types.PlotMarkerStyle.Circle;
					}break;
					case 2://square
					{
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Visible = true;
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Style = Iocomp.Types.PlotMarkerStyle.Square;
					}break;
					case 3://Diamond
					{
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Visible = true;
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Style = Iocomp.Types.PlotMarkerStyle.Diamond;
					}break;
				}
			}
			catch
			{
			}
		}

		private void markerSizecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nChanneIdx = ChanneklistBox.SelectedIndex;
				// The item index plus 1 is the size, e.g. item "4" at index 3 gives size 4.
				m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Markers.Size = (markerSizecomboBox.SelectedIndex + 1);					
			}
			catch
			{
			}
		}

		private void lineTypecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nChanneIdx = ChanneklistBox.SelectedIndex;
				int nIdex = lineTypecomboBox.SelectedIndex;
				// Items 0, 1 and 2 map to the Solid, Dot and Dash pen styles; any other index
				// changes nothing.
				switch(nIdex)
				{
					case 0://solid
					{
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Trace.Style = Iocomp.Types.PlotPenStyle.Solid;
					}break;
					case 1://dot
					{
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Trace.Style = Iocomp.Types.PlotPenStyle.Dot;
					}break;
					case 2://dash
					{
						m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Trace.Style = Iocomp.Types.PlotPenStyle.Dash;
					}break;
				}
			}
			catch
			{
			}
		}

		private void lineSizecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nChanneIdx = ChanneklistBox.SelectedIndex;
				// The item index plus 1 is the thickness in the plot's units, e.g. index 0 gives
				// 1.
				m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Trace.Thickness = (lineSizecomboBox.SelectedIndex + 1);
			}
			catch
			{
			}
		}

		private void tracecolorPicker_SelectedColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nChanneIdx = ChanneklistBox.SelectedIndex;
				// With no channel selected the index is -1, and the catch absorbs the failed
				// lookup.
				m_trendWidget.trendplot.Channels.Trace[nChanneIdx].Trace.Color = tracecolorPicker.SelectedColor;
			}
			catch
			{
			}
		}

		/// <summary>
		/// KeyPress filter shared by the min, max, both alarm setpoint, rotate-seconds and
		/// update-rate boxes. It accepts digits, backspace, one '.', and (except in
		/// updateRatetextBox) a '-' while the box holds at most one character. It examines only the
		/// box's current text, not the caret position or any selection.
		/// </summary>
		private void hAlarmSPtextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if(e.KeyChar == '.')
				{//"."
					string szValue = ((TextBox)sender).Text.Trim();
					// Splitting on '.' yields two or more parts once a dot exists. For "12.5" the
					// parts are "12" and "5", so a second '.' is rejected; "12" yields one part
					// and the dot is accepted.
					string[] list_Text_SP = szValue.Split('.');
					if(list_Text_SP.Length >= 2)
					{//if more than one "." in string.
						e.Handled = true;
					}
					// A '.' always returns here, whether accepted or not, so it never reaches the
					// digit test.
					return;
				}

				string sCtl = ((TextBox)sender).Name;
				// The update-rate box is recognised by its Name string. There '-' skips this
				// branch, falls to the digit test and is rejected.
				if(sCtl != "updateRatetextBox")
				{
					if(e.KeyChar == '-')
					{//for hi lo sp
						string szValue1 = ((TextBox)sender).Text.Trim();
						// '-' is accepted when the trimmed text has 0 or 1 characters: typed into
						// "" or "5" it goes through, but into "12" it is dropped.
						if(szValue1.Length > 1)
						{
							e.Handled = true;
						}
						return;
					}
				}

				// Character 8 is backspace. Any other non-numeric key, such as letters, spaces or
				// '+', is dropped by setting Handled.
				if(! Char.IsNumber(e.KeyChar) && e.KeyChar != 8)
				{
					e.Handled = true;
					return;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Parses the high setpoint and stores it in the selected channel's HAlarmSP. Text that
		/// does not parse, such as "" or a lone "-" while typing, throws in Single.Parse and the
		/// stored value stays as it was.
		/// </summary>
		private void hAlarmSPtextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				string szHisp = hAlarmSPtextBox.Text.Trim();
				float hisp = Single.Parse(szHisp);
				int nIdex = ChanneklistBox.SelectedIndex;

				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				// This is the read-modify-write order used throughout: read Trend_S, cast the
				// Channel_S entry, change one field, store the entry back at the same index, then
				// assign Trend_S to the widget. Keep both write-backs when adding new fields.
				TrendWidget.Channel_Struct channel_S = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex]);
				channel_S.HAlarmSP = hisp;
				trend_S.Channel_S[nIdex] = channel_S;

				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as the high setpoint handler, for LAlarmSP.
		/// </summary>
		private void lalarmsptextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				string szLosp = lalarmsptextBox.Text.Trim();
				float losp = Single.Parse(szLosp);
				int nIdex = ChanneklistBox.SelectedIndex;

				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				TrendWidget.Channel_Struct channel_S = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex]);
				channel_S.LAlarmSP = losp;
				trend_S.Channel_S[nIdex] = channel_S;
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}


		/// <summary>
		/// Stores the picked color as the selected channel's AlarmColor through the same
		/// read-modify-write of Trend_S.
		/// </summary>
		private void alarmcolorPicker_SelectedColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nIdex = ChanneklistBox.SelectedIndex;
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				TrendWidget.Channel_Struct channel_S = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex]);
				channel_S.AlarmColor = alarmcolorPicker.SelectedColor;
				trend_S.Channel_S[nIdex] = channel_S;
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}	
		}

		/// <summary>
		/// Copies the trimmed name into DisplayName and into the widget's displaytextBox, then
		/// resizes that box to fit the new text.
		/// </summary>
		private void displayNametextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				trend_S.DisplayName = displayNametextBox.Text.Trim();
				m_trendWidget.displaytextBox.Text = trend_S.DisplayName;
				// The size is measured with displaytextBox's own font, so it fits the text as the
				// box draws it.
				m_trendWidget.displaytextBox.Size = GetResonableSize(m_trendWidget.displaytextBox.Text, m_trendWidget.displaytextBox.Font);
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Small, Medium and Large are stored as DisplayStyle 0, 1 and 2. Index -1 matches no case,
		/// so Trend_S is written back unchanged.
		/// </summary>
		private void displayStylecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nIndex = displayStylecomboBox.SelectedIndex;
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				switch(nIndex)
				{
					case 0://small
					{
						trend_S.DisplayStyle = 0;
					}break;
					case 1://medium
					{
						trend_S.DisplayStyle = 1;
					}break;
					case 2://large
					{
						trend_S.DisplayStyle = 2;
					}break;
				}
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
			
		}

		/// <summary>
		/// Turns the seconds typed into a timer interval in milliseconds. Convert.ToSingle parses
		/// with the current culture.
		/// </summary>
		private void updateRatetextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				string szRate = updateRatetextBox.Text.Trim();
				float rate = Convert.ToSingle(szRate);
				rate = rate * 1000.0f;// convert to msecond.
				// The cast truncates: "1" gives 1000, "0.5" gives 500, and "0.0005" gives 0.5,
				// which becomes 0.
				int interverTime = (int)rate;

				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				trend_S.UpdateRate.Interval = interverTime;
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}	
		}

		/// <summary>
		/// Opens a ChannelListCtl chooser on the Channels tab, listing only channels not already in
		/// ChanneklistBox. It then disables every other control on the tab so the chooser is the
		/// only active one. channelstabPage_Click closes the chooser again.
		/// </summary>
		private void addChanBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The button is disabled before the limit check, so it stays disabled on that path
				// too. channelstabPage_Click and deleteChanBtn_Click enable it again.
				addChanBtn.Enabled = false;
				// The test is an exact equality against MainForm.MaxChannels, so the count is
				// expected never to exceed it.
				if(ChanneklistBox.Items.Count == MainForm.MaxChannels)
				{
					MessageBox.Show("Can only add 18 channels at most.");
					return;
				}
					
				ChannelListCtl channelList = new ChannelListCtl();
				// Removing each listed channel from availableChannelsList keeps a channel from
				// being offered twice.
				foreach(object o in ChanneklistBox.Items)
				{
					channelList.availableChannelsList.Items.Remove(o);
				}
				// The Add button sits at (4, 224) and is 44 wide, so the chooser lands at (48,
				// 124): right of the button and 100 pixels higher.
				channelList.Location = new Point(addChanBtn.Location.X + addChanBtn.Width, addChanBtn.Location.Y - 100);
					
				this.channelstabPage.Controls.Add(channelList);
				// BringToFront draws the chooser above the channel list and the nested tab control
				// it overlaps.
				channelList.BringToFront();

				// The loop also visits the chooser just added, so it ends up enabled while
				// everything else on the page is disabled.
				foreach(Control c in channelstabPage.Controls)
				{
					if(c is ChannelListCtl)
					{
						c.Enabled = true;
						continue;
					}
					else
					{
						c.Enabled = false;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes any open chooser by disposing it, then re-enables every control on the Channels
		/// page. It is hooked both to clicks on that page and to
		/// trendTabControl.SelectedIndexChanged, so switching top-level tabs also closes the
		/// chooser.
		/// </summary>
		private void channelstabPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach(Control c in channelstabPage.Controls)
				{
					if(c is ChannelListCtl)
					{
						// Disposing a child control removes it from its parent's Controls
						// collection.
						c.Dispose();
						continue;
					}
				}

				// This second pass enables every remaining control, including addChanBtn and
				// deleteChanBtn, whatever the channel count.
				foreach(Control c in channelstabPage.Controls)
				{
					c.Enabled = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Removes the selected channel at the same index from all four parallel lists, then
		/// selects a neighbouring channel. With nothing selected, RemoveAt(-1) throws on the first
		/// list and nothing is removed.
		/// </summary>
		private void deleteChanBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				int nIdex = ChanneklistBox.SelectedIndex;

				// All four lists must lose the same index so that every later index still refers
				// to the same channel in each of them.
				ChanneklistBox.Items.RemoveAt(nIdex);
				ChannelscomboBox.Items.RemoveAt(nIdex);
				m_trendWidget.trendplot.Channels.RemoveAt(nIdex);
				trend_S.Channel_S.RemoveAt(nIdex);

				m_trendWidget.Trend_S = trend_S;
                // Setting SelectedIndex runs ChannelscomboBox_SelectedIndexChanged, which rescales
                // the Y axis from the widget's current Trend_S. That happens after
                // trendplot.Channels and Channel_S dropped the entry above.
                if( ChannelscomboBox.Items.Count > 0)
				    ChannelscomboBox.SelectedIndex = 0;
				// After a removal the count is below the cap, so Add can be offered again.
				addChanBtn.Enabled = true;

				if(ChanneklistBox.Items.Count == 0)
				{
					deleteChanBtn.Enabled = false;
				}
				// Reselection examples: deleting index 2 of 3 leaves 2 items and selects index 1;
				// deleting index 0 of 3 selects index 0, the channel that moved up; deleting the
				// only channel sets -1 and clears the selection.
				if(nIdex == ChanneklistBox.Items.Count)
				{
					ChanneklistBox.SelectedIndex = (nIdex - 1);
				}
				else
				{
					if(nIdex < ChanneklistBox.Items.Count)
						ChanneklistBox.SelectedIndex = nIdex;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The checkbox drives both Enabled and Visible, so an unchecked channel is hidden as well
		/// as disabled.
		/// </summary>
		private void channelEnablecheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nChannelIdx = ChanneklistBox.SelectedIndex;
                m_trendWidget.trendplot.Channels.Trace[nChannelIdx].Enabled = channelEnablecheckBox.Checked;
                m_trendWidget.trendplot.Channels.Trace[nChannelIdx].Visible = channelEnablecheckBox.Checked;
			}
			catch
			{
			}
		}

		/// <summary>
		/// In manual mode, parses the min text and stores it as the selected channel's YMin. If
		/// that channel also scales the Y axis, the axis is rescaled at once. In OPC mode the text
		/// is an item name and is ignored.
		/// </summary>
		private void traceMintextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(minmaxcheckBox.Checked == true)
				{
					return;//use opc item
				}
				string szValue = traceMintextBox.Text.Trim();
				float fMin = Single.Parse(szValue);
				int nIdex = ChanneklistBox.SelectedIndex;
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;

				TrendWidget.Channel_Struct channel_S = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex]);
				channel_S.YMin = fMin;
				trend_S.Channel_S[nIdex] = channel_S;
				//rescaling yaxes, if channeles selected is the channel to be displayed by yaxes.
				if(this.ChannelscomboBox.SelectedIndex == nIdex)
				{
					// The axis takes Min = YMin and Span = YMax - YMin, e.g. YMin 20 and YMax 120
					// give Min 20 and Span 100. The name comes from the plot channel at the same
					// index.
					m_trendWidget.trendplot.YAxes[0].Min = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex])).YMin;
					m_trendWidget.trendplot.YAxes[0].Span = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex])).YMax - ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex])).YMin;
					m_trendWidget.trendplot.YAxes[0].Name = m_trendWidget.trendplot.Channels[nIdex].Name;
				}

				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Mirror of traceMintextBox_TextChanged for YMax. The rescale reads both bounds from the
		/// updated entry, so editing either bound gives a consistent span.
		/// </summary>
		private void traceMaxtextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(minmaxcheckBox.Checked == true)
				{
					return;//use opc item
				}

				string szValue = traceMaxtextBox.Text.Trim();
				float fMax = Single.Parse(szValue);
				int nIdex = ChanneklistBox.SelectedIndex;
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;

				TrendWidget.Channel_Struct channel_S = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex]);
				channel_S.YMax = fMax;
				trend_S.Channel_S[nIdex] = channel_S;
				//rescaling yaxes, if channeles selected is the channel to be displayed by yaxes.
				if(this.ChannelscomboBox.SelectedIndex == nIdex)
				{
					m_trendWidget.trendplot.YAxes[0].Min = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex])).YMin;
					m_trendWidget.trendplot.YAxes[0].Span = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex])).YMax - ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex])).YMin;
					m_trendWidget.trendplot.YAxes[0].Name = m_trendWidget.trendplot.Channels[nIdex].Name;
				}

				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only enables or disables the channel chooser combo. Radio buttons in one group box
		/// uncheck each other, so checking either button fires both CheckedChanged handlers.
		/// </summary>
		private void useChannelRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ChannelscomboBox.Enabled = useChannelRadioButton.Checked;
		}

		/// <summary>
		/// Turns Y-axis rotation on or off. The interval is read from rotateSectextBox only when
		/// switching on, e.g. "10" gives 10000 ms.
		/// </summary>
		private void rotateYRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				// The seconds box is editable only while rotation is selected.
				rotateSectextBox.Enabled = rotateYRadioButton.Checked;
				trend_S.RotateTimer.Enabled = rotateYRadioButton.Checked;//rotateting active flag
				if(trend_S.RotateTimer.Enabled == true)
				{
					string szValue = rotateSectextBox.Text.Trim();
					float rate = Convert.ToSingle(szValue);
					rate = rate * 1000.0f;//convert to msec
					int interverTime = (int)rate;
					trend_S.RotateTimer.Interval = interverTime;
				}

				// RotateYAxes mirrors the timer's Enabled flag. A failed parse above throws before
				// this line, so neither it nor the Trend_S assignment runs.
				trend_S.RotateYAxes = trend_S.RotateTimer.Enabled;
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Converts the seconds text to the rotate timer's Interval in milliseconds ("2.5" gives
		/// 2500). It runs on every edit, whether or not rotation is on.
		/// </summary>
		private void rotateSectextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				string szValue = rotateSectextBox.Text.Trim();
				float rate = Convert.ToSingle(szValue);
				rate = rate * 1000.0f;//convert to msec
				int interverTime = (int)rate;

				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				trend_S.RotateTimer.Interval = interverTime;
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Makes the selected channel the Y-axis source. It stores the index in YAxesChannel and
		/// sets YAxes[0] min and span from that channel's Channel_S entry and the axis name from
		/// the plot channel.
		/// </summary>
		private void ChannelscomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				int nSelectedChannelIdx = this.ChannelscomboBox.SelectedIndex;
				trend_S.YAxesChannel = nSelectedChannelIdx;
				m_trendWidget.trendplot.YAxes[0].Min = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nSelectedChannelIdx])).YMin;
				m_trendWidget.trendplot.YAxes[0].Span = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nSelectedChannelIdx])).YMax - ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nSelectedChannelIdx])).YMin;
				m_trendWidget.Trend_S = trend_S;
                m_trendWidget.trendplot.YAxes[0].Name = m_trendWidget.trendplot.Channels[nSelectedChannelIdx].Name;
            }
			catch
			{
			}
		}

		/// <summary>
		/// Clears the OPC item binding (m_Id and m_Name) and the name box of the selected label.
		/// Emptying the box also re-enables labeltextBox through labelNametextBox_TextChanged.
		/// </summary>
		private void clearLableIDBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(labelscomboBox.SelectedIndex == 0)//selected '(select a label)', ignored.
					return;

				string sCurrentLabel = (string)labelscomboBox.SelectedItem;
				sCurrentLabel = sCurrentLabel.Substring(5);//trim "Label" at the begin.
				int nIdxLabel = (ushort.Parse(sCurrentLabel) - 1);
				
				this.labelNametextBox.Text = "";
				m_trendWidget.Labels[nIdxLabel].m_Id = "";
				m_trendWidget.Labels[nIdxLabel].m_Name = "";
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears the id and name of the selected channel's entry and empties the name box. With no
		/// channel selected it shows a message and changes nothing.
		/// </summary>
		private void clearChanIDBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int nIndex = ChanneklistBox.SelectedIndex;
				if(nIndex < 0)
				{
					MessageBox.Show("Please choose a channel before clear.");
					return;
				}
				this.traceNametextBox.Text = "";
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				TrendWidget.Channel_Struct aChan = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIndex]);
				aChan.id = "";
				aChan.name = "";
				trend_S.Channel_S[nIndex] = aChan;
				m_trendWidget.Trend_S = trend_S;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the untrimmed text to the selected label and resizes it to fit, using the label's
		/// current font.
		/// </summary>
		private void labeltextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(labelscomboBox.SelectedIndex == 0)//selected '(select a label)', ignored.
					return;

				string sCurrentLabel = (string)labelscomboBox.SelectedItem;
				sCurrentLabel = sCurrentLabel.Substring(5);//trim "Label" at the begin.
				int nIdxLabel = (ushort.Parse(sCurrentLabel) - 1);

				m_trendWidget.Labels[nIdxLabel].label.Text = labeltextBox.Text;
				m_trendWidget.Labels[nIdxLabel].Size = GetResonableSize(m_trendWidget.Labels[nIdxLabel].label.Text, m_trendWidget.Labels[nIdxLabel].label.Font);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Switches the selected channel's min and max between fixed numbers and OPC item names.
		/// There is no try/catch, so the guard against a missing selection below is what prevents a
		/// lookup at -1.
		/// </summary>
		private void minmaxcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int nChannelIdx = ChanneklistBox.SelectedIndex;//channel idx
			if(nChannelIdx < 0)
				return;
			
			TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;

			if(minmaxcheckBox.Checked == true)
			{
				//use opc item
				traceMintextBox.ReadOnly = true;
				// In OPC mode the boxes are read-only and show item names; the Clear buttons can
				// still empty them.
				traceMintextBox.Text = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdx])).minName;

				traceMaxtextBox.ReadOnly = true;
				traceMaxtextBox.Text = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdx])).maxName;
			}
			else
			{
				//use default values
				traceMintextBox.ReadOnly = false;
				// Back in manual mode, the boxes show the stored YMin and YMax in "F" form.
				// Setting Text fires traceMintextBox_TextChanged, which parses "0.00" and stores
				// the same value again.
				traceMintextBox.Text = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdx])).YMin.ToString("F");

				traceMaxtextBox.ReadOnly = false;
				traceMaxtextBox.Text = ((TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdx])).YMax.ToString("F");	
			}

			TrendWidget.Channel_Struct aChan = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdx]);
			// The mode flag is stored after the texts are set.
			aChan.useOPCItem = minmaxcheckBox.Checked;
			trend_S.Channel_S[nChannelIdx] = aChan;

			m_trendWidget.Trend_S = trend_S;
		}

		/// <summary>
		/// Empties the min box; in OPC mode it also clears minId and minName. In manual mode the
		/// empty text fails to parse in traceMintextBox_TextChanged, so YMin keeps its value.
		/// </summary>
		private void clearMinBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int nChannelIdex = ChanneklistBox.SelectedIndex;
				if(nChannelIdex < 0)
				{
					MessageBox.Show("Please choose a channel before clear.");
					return;
				}
				this.traceMintextBox.Text = "";
				if(this.minmaxcheckBox.Checked == true)
				{
					TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
					TrendWidget.Channel_Struct aChan = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdex]);
					aChan.minId = "";
					aChan.minName = "";
					trend_S.Channel_S[nChannelIdex] = aChan;
					m_trendWidget.Trend_S = trend_S;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as clearMinBtn_Click, for the max box and maxId/maxName.
		/// </summary>
		private void clearMaxBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int nChannelIdex = ChanneklistBox.SelectedIndex;
				if(nChannelIdex < 0)
				{
					MessageBox.Show("Please choose a channel before clear.");
					return;
				}
				this.traceMaxtextBox.Text = "";
				if(this.minmaxcheckBox.Checked == true)
				{
					TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
					TrendWidget.Channel_Struct aChan = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nChannelIdex]);
					aChan.maxId = "";
					aChan.maxName = "";
					trend_S.Channel_S[nChannelIdex] = aChan;
					m_trendWidget.Trend_S = trend_S;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The setpoint fields are editable only while the internal alarm is unchecked. The flag is
		/// stored in the channel entry, and on unchecking the boxes are refilled with plain
		/// ToString(), e.g. 75 shows "75" rather than "75.00".
		/// </summary>
		private void internalAlarmcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.halarmsplabel.Enabled = (! this.internalAlarmcheckBox.Checked);
				this.hAlarmSPtextBox.Enabled = (! this.internalAlarmcheckBox.Checked);
				this.lalarmsplabel.Enabled = (! this.internalAlarmcheckBox.Checked);
				this.lalarmsptextBox.Enabled = (! this.internalAlarmcheckBox.Checked);

				int nIdex = ChanneklistBox.SelectedIndex;
				TrendWidget.Trend_Struct trend_S = m_trendWidget.Trend_S;
				TrendWidget.Channel_Struct aChan = (TrendWidget.Channel_Struct)(trend_S.Channel_S[nIdex]);
				aChan.useInternalAlarm = this.internalAlarmcheckBox.Checked;
				trend_S.Channel_S[nIdex] = aChan;
				m_trendWidget.Trend_S = trend_S;
				if(this.internalAlarmcheckBox.Checked == false)
				{
					this.hAlarmSPtextBox.Text = aChan.HAlarmSP.ToString();
					this.lalarmsptextBox.Text = aChan.LAlarmSP.ToString();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Creates a labelControl for the selected slot from the current field values, adds it to
		/// panelTrend and switches the Labels tab into edit mode.
		/// </summary>
		private void labelcreateBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int nCurrentIdx = labelscomboBox.SelectedIndex;
				if(nCurrentIdx == 0)//'(Select A Label)'
					return;
				else
					nCurrentIdx--;//we start from lable0, but not label1!

				//create
				m_trendWidget.Labels[nCurrentIdx] = new labelControl();
				m_trendWidget.Labels[nCurrentIdx].label.Text = labeltextBox.Text.Trim();
				m_trendWidget.Labels[nCurrentIdx].m_Index = nCurrentIdx;
				m_trendWidget.Labels[nCurrentIdx].m_Name = labelNametextBox.Text.Trim();
				m_trendWidget.Labels[nCurrentIdx].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
				m_trendWidget.Labels[nCurrentIdx].overangeMsg = "OverRange";
                // The new label is placed at (0, 176) in panelTrend and anchored on all four
                // sides, so it stretches with the panel.
                m_trendWidget.Labels[nCurrentIdx].Location = new System.Drawing.Point(0, 176);
                m_trendWidget.Labels[nCurrentIdx].Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right)); 
				// Gives the label a back-reference to this control.
				m_trendWidget.Labels[nCurrentIdx].m_trendCtl = this;
				m_trendWidget.panelTrend.Controls.Add(m_trendWidget.Labels[nCurrentIdx]);

				// By now the slot is filled, so the TextChanged handler fired here writes
				// "OverRange" to the new label, matching what was set above.
				labelOverrangetextBox.Text = "OverRange";
				label1NameLabel.Enabled = true;
				labelNametextBox.Enabled = true;

				labelTextlabel.Enabled = true;
				labeltextBox.Enabled = true;
				clearLableIDBtn.Enabled = true;
				label1ColorLabel.Enabled = true;
				labelcolorPicker.Enabled = true;

				fontLabel.Enabled = true;
				fonttextBox.Enabled = true;
				fontBtn.Enabled = true;

				labelsPrecisionLabel.Enabled = true;
				labelsPrecisionnumericUpDown.Enabled = true;

				labelcreateBtn.Enabled = false;	
				labeldeleteBtn.Enabled = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets the selected label's fields, takes it off panelTrend, disposes it and empties its
		/// slot.
		/// </summary>
		private void labeldeleteBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int nCurrentIdx = labelscomboBox.SelectedIndex;
				if(nCurrentIdx == 0)//'(Select A Label)'
					return;
				else
					nCurrentIdx--;//we start from lable0, but not label1!

				m_trendWidget.Labels[nCurrentIdx].label.Text = "";
				m_trendWidget.Labels[nCurrentIdx].m_Index = -1;
				m_trendWidget.Labels[nCurrentIdx].m_Name = "";
				m_trendWidget.Labels[nCurrentIdx].m_Precision = 0;
				m_trendWidget.Labels[nCurrentIdx].overangeMsg = "OverRange";
				// The label is removed from the panel before it is disposed, and the slot is
				// nulled last. That null is what the null checks in
				// labelscomboBox_SelectedIndexChanged and labelOverrangetextBox_TextChanged look
				// for.
				m_trendWidget.panelTrend.Controls.Remove(m_trendWidget.Labels[nCurrentIdx]);
				m_trendWidget.Labels[nCurrentIdx].Dispose();
				m_trendWidget.Labels[nCurrentIdx] = null;

				// Execution only reaches here with an index above 0, so this assignment always
				// changes the selection. That fires case 0 of labelscomboBox_SelectedIndexChanged,
				// which clears and disables the fields.
				labelscomboBox.SelectedIndex = 0;
				labelOverrangetextBox.Text = "";

			}
			catch
			{
			}
		}

		/// <summary>
		/// Records the clicked box. The cast expects a TextBox, which holds because it is only
		/// hooked to the three trace text boxes.
		/// </summary>
		private void traceNametextBox_Click(object sender, System.EventArgs e)
		{
			this.ClickedTextBox = (TextBox)sender;
		}

		private void labelOverrangetextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(labelscomboBox.SelectedIndex == 0)//selected '(select a label)', ignored.
					return;

				string sCurrentLabel = (string)labelscomboBox.SelectedItem;
				sCurrentLabel = sCurrentLabel.Substring(5);//trim "Label" at the begin.
				int nIdxLabel = (ushort.Parse(sCurrentLabel) - 1);

				// The explicit null check leaves an empty slot untouched instead of relying on the
				// catch.
				if(m_trendWidget.Labels[nIdxLabel] != null)
					m_trendWidget.Labels[nIdxLabel].overangeMsg = labelOverrangetextBox.Text.Trim();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Moves the caret to the end without selecting text on mouse down. It is shared by
		/// labelNametextBox, traceNametextBox, traceMintextBox and traceMaxtextBox.
		/// </summary>
		private void labelNametextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TextBox aTextBox = (TextBox)sender;
			aTextBox.Select(aTextBox.Text.Length, 0);
		}


		/// <summary>
		/// Keeps the caret at the end after each change. A non-empty OPC item name disables
		/// labeltextBox, and an empty one enables it again.
		/// </summary>
		private void labelNametextBox_TextChanged(object sender, System.EventArgs e)
		{
			labelNametextBox.Select(labelNametextBox.Text.Length ,0);
			if(labelNametextBox.Text != "")
			{
				labeltextBox.Enabled = false;
			}
			else
			{
				labeltextBox.Enabled = true;
			}
		}

		private void traceNametextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Moves the caret to the end after every change, including text set by code.
			traceNametextBox.Select(traceNametextBox.Text.Length ,0);
		}
	}
}
