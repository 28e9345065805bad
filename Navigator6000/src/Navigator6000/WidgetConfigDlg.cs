/*
 * Builds a configuration dialog that works on a private copy of a display widget rather than on
 * the widget itself. Each copy constructor creates a fresh widget of the source's kind and fills
 * it from the source. It copies the scale or display appearance, the record of ids, names and
 * alarm setpoints, the labels and the activation flags, then stores the kind in WidgetType so
 * later code knows which m_ widget field holds the copy. Every non-default constructor also
 * rebuilds the server tree, three levels deep and by node text only, in the dialog's own TreeView.
 * InitializeComponent runs first in each constructor, before any designer-declared control such as
 * serverTreeView is touched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using SourceLibrary;
using SourceLibrary.Windows.Forms;

namespace Navigator6000
{
	public partial class WidgetConfigDlg : Form
	{
		/// <summary>
		/// Kind of widget being edited, stored as the int value of a Widget member. The add-widget
		/// constructor sets it to -1, each copy constructor sets it to its own kind, and the
		/// default constructor leaves it at the int default of 0.
		/// </summary>
		public int WidgetType;
		/// <summary>
		/// False for a new widget and true in every copy constructor, so it is set only when an
		/// existing widget is being edited.
		/// </summary>
		public bool ShowDeleteBtn;
		/// <summary>
		/// One field per widget kind; a copy constructor fills only the field that matches its
		/// WidgetType and leaves the others null.
		/// </summary>
		public SmallThermometerWgt m_smallthermoWidget;
		public LargeThermometerWidget m_thermoWidget;
        public SmallDigitalWidget m_smalldigitalWidget;
        public LargeDigitalWidget m_digitalWidget;
        public SmallDisplayDoubleWidget m_smalldoubleWidget;
        public LargeDisplayDoubleWidget m_doubleWidget;
        public SmallBarWidget m_smallbarWidget;
        public LargeBarWiget m_barWidget;
        public TrendSetupTabCtl m_trendTabCtl;
		/// <summary>
		/// Fixed en-US culture built with user overrides turned off, so numbers formatted or parsed
		/// with it ignore the user's regional settings (for example '.' stays the decimal
		/// separator).
		/// </summary>
		private IFormatProvider DefaultCulture = new System.Globalization.CultureInfo("en-US", false);

		/// <summary>
		/// Application path, taken from the caller in the add-widget constructor and from the
		/// source widget in the copy constructors.
		/// </summary>
		private string m_apppath;
		public string[] m_TextString;
		/// <summary>
		/// Language index, passed in by the caller or copied from the source widget, never chosen
		/// by this dialog itself.
		/// </summary>
		public int    m_LanguageSelected;

		private TextBox ClickedTextBox;
		/// <summary>
		/// Dialog-local tree that the constructors fill by copying node text from the caller's
		/// server tree; the fill code indexes it by the same i and j as the source, so it must
		/// start empty.
		/// </summary>
		private TreeView serverTreeView;
		public TabPage labeltabPage;
		public Button okBtn;
		public Button cancelBtn;
		public TabControl setuptabControl;
		public Label label1NameLabel;
		public Label label1ColorLabel;
		public Label labelnameLabel;
		public ComboBox labelscomboBox;
		private TextBox labelNametextBox;
		private ColorPicker labelcolorPicker;
		public TabPage scaletabPage;
		private ColorPicker tickminorcolorPicker;
		private ColorPicker tickmajorforecolorPicker;
		private ColorPicker tickMajorcolorPicker;
		public Label tickMinorColorLabel;
		public Label tickMajorlabel;
		public Label minlabel;
		public TextBox mintextBox;
		public Label valueColorlabel;
		private ColorPicker valuecolorPicker;
		public TextBox maxtextBox;
		public Label maxLabel;
		public Label cfgedWidgetLabel;
		private ComboBox widgetscomboBox;
		public Button saveBtn;
		public Button deleteBtn;
		public Button deleteConfigBtn;
		public ToolTip toolTip1;
		public Label fontLabel;
		private TextBox fonttextBox;
		private Button fontBtn;
		public Label scaleFontLabel;
		private Button scaleFontBtn;
		private TextBox scaleFonttextBox;
		public CheckBox activatecheckBox;
		public TabPage alarmstabPage;
		public Label scaleIDlabel;
		private TextBox scaleIDtextBox;
		public Label tickmajorforecolorlabel;
		public CheckBox autoprecisioncheckBox;
		public NumericUpDown precisionnumericUpDown;
		public Label precisionlabel;
		public Label hAlarmSPlabel;
		private TextBox hAlarmSPtextBox;
		public Label lAlarmSPlabel;
		private TextBox lAlarmSPtextBox;
		private ComboBox valueColorcomboBox;
		private ColorPicker colorSectioncolorPicker;
		public Label labelsPrecisionLabel;
		public NumericUpDown labelsPrecisionnumericUpDown;
		public Button clearLableIDBtn;
		public Button clearScaleIDBtn;
		public Label labelTextLabel;
		private TextBox labeltextBox;
		public Label opcListLabel;
		public CheckBox minmaxcheckBox;
		public GroupBox minMaxgroupBox;
		public Label overangeLabel;
		private TextBox overangeTextBox;
		public Button clearMinBtn;
		public Button clearMaxBtn;
		public GroupBox alarmSPgroupBox;
		public CheckBox internalAlarmcheckBox;
		public Button labelcreateBtn;
		public Button labeldeleteBtn;
		public TextBox labelOverrangetextBox;
		public Label labelOverrangeLabel;
		private IContainer components;

		#region User-definded controls

		public string m_clientused = "";

		#endregion
		//Default Constructor
		public WidgetConfigDlg()
		{
			// Only builds the designer controls: no click handlers are attached, serverTreeView
			// stays empty and no widget copy is made.
			InitializeComponent();
		}

		//called when Add Widget is clicked
		public WidgetConfigDlg(TreeView serverTV, string apppath, int languageSelected)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// One handler serves all three text boxes; it gets the clicked box from its sender
			// argument.
			scaleIDtextBox.Click += new EventHandler(scaleIDtextBox_Click);
			mintextBox.Click += new EventHandler(scaleIDtextBox_Click);
			maxtextBox.Click += new EventHandler(scaleIDtextBox_Click);

			// -1 marks that no existing widget is being edited, unlike the copy constructors,
			// which store a Widget value here.
			WidgetType			= -1;
			ShowDeleteBtn		= false;
			
			m_apppath = apppath;
            m_LanguageSelected = languageSelected;

			// Copies three levels of the caller's tree, and only the Text of each node. Nodes
			// below the third level are dropped. Because Add appends, serverTreeView.Nodes[i] is
			// the node just added for source node i, but only if serverTreeView held no nodes
			// before this loop.
			for (int i = 0; i < serverTV.Nodes.Count; i++)
			{
				serverTreeView.Nodes.Add(serverTV.Nodes[i].Text);
				for(int j = 0; j < serverTV.Nodes[i].Nodes.Count; j++)
				{
					serverTreeView.Nodes[i].Nodes.Add(serverTV.Nodes[i].Nodes[j].Text);
					for (int k = 0; k < serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						serverTreeView.Nodes[i].Nodes[j].Nodes.Add(serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
					}
				}
			}	
			// Two-slot string array allocated for later use by the dialog; its slots start as
			// null.
			m_TextString	= new string[2];
		}//End of WidgetConfigDlg()
		
		//Constructor to make a copy of small thermometer widget
		public WidgetConfigDlg(SmallThermometerWgt sourceThermoWidget)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Same shared click handler as in the add-widget constructor, attached here because
			// this widget kind edits scale id, min and max.
			scaleIDtextBox.Click += new EventHandler(scaleIDtextBox_Click);
			mintextBox.Click += new EventHandler(scaleIDtextBox_Click);
			maxtextBox.Click += new EventHandler(scaleIDtextBox_Click);
			
			// Path and language come from the source widget, so the copy behaves like the widget
			// it was made from.
			m_apppath = sourceThermoWidget.m_apppath;
		    m_LanguageSelected = sourceThermoWidget.m_LanguageSelected;


			// Editing an existing widget, so the delete button may be offered and WidgetType names
			// the thermometer kind.
			ShowDeleteBtn		= true;
			WidgetType = (int)WidgetConfigDlg.Widget.SmallThermometer;
			// The dialog edits this new instance, never sourceThermoWidget, so cancelling leaves
			// the original widget unchanged.
			m_smallthermoWidget = new SmallThermometerWgt();
						
			// src and dest are locals; the fields set on dest below reach the new widget only when
			// dest is assigned back to Thermometer_S.
			SmallThermometerWgt.Thermometer_struct src  = sourceThermoWidget.Thermometer_S;
			SmallThermometerWgt.Thermometer_struct dest = m_smallthermoWidget.Thermometer_S;

			// Span and Min together fix the scale range: for example Min 0 and Span 100 give a 0
			// to 100 scale.
			m_smallthermoWidget.chanthermometer.ScaleRange.Span			  = sourceThermoWidget.chanthermometer.ScaleRange.Span;
			m_smallthermoWidget.chanthermometer.ScaleRange.Min			  = sourceThermoWidget.chanthermometer.ScaleRange.Min;
			m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color	  = sourceThermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color;
			m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor  = sourceThermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor;
			m_smallthermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color	  = sourceThermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color;
			m_smallthermoWidget.chanthermometer.Pointer.ForeColor					  = sourceThermoWidget.chanthermometer.Pointer.ForeColor;

			// Assigns the same Font object to the copy, not a newly built font.
			m_smallthermoWidget.chanthermometer.Font							  = sourceThermoWidget.chanthermometer.Font;
		
			// Copies the data binding (the OPC flag, the value, min and max ids and names) and the
			// internal-alarm flag with its high and low setpoints.
			dest.useOPCItem			 = src.useOPCItem;
			dest.id					 = src.id;
			dest.name				 = src.name;
			dest.minId				 = src.minId;
			dest.minName			 = src.minName;
			dest.maxId				 = src.maxId;
			dest.maxName			 = src.maxName;
			dest.useInternalAlarm    = src.useInternalAlarm;
			dest.HAlarmSP			 = src.HAlarmSP;
			dest.LAlarmSP			 = src.LAlarmSP;
	
			// Writes the edited record back; without this line the copied ids and setpoints would
			// stay on the local only if Thermometer_S returns a copy.
			m_smallthermoWidget.Thermometer_S = dest;
			//Labels
			int i;
			// Walks the source's label slots by index and writes into the same index of the new
			// widget, so the new widget's Labels array must be at least as long as the source's.
			for (i = 0; i < sourceThermoWidget.Labels.Length; i++)
			{
				// Empty source slots are skipped, so the matching slot in the copy keeps whatever
				// the new widget already had.
				if (sourceThermoWidget.Labels[i] != null)
				{
					// A new labelControl is made only when the slot is empty; an existing one is
					// overwritten in place.
					if(m_smallthermoWidget.Labels[i] == null)
					{
						m_smallthermoWidget.Labels[i] = new labelControl();
					}

					// Copies the label's index, data id, name, display precision and overrange
					// message before its look and position.
					m_smallthermoWidget.Labels[i].m_Index = sourceThermoWidget.Labels[i].m_Index;
					m_smallthermoWidget.Labels[i].m_Id = sourceThermoWidget.Labels[i].m_Id;
					m_smallthermoWidget.Labels[i].m_Name = sourceThermoWidget.Labels[i].m_Name;
					m_smallthermoWidget.Labels[i].m_Precision = sourceThermoWidget.Labels[i].m_Precision;
					m_smallthermoWidget.Labels[i].overangeMsg = sourceThermoWidget.Labels[i].overangeMsg;
					m_smallthermoWidget.Labels[i].Location = sourceThermoWidget.Labels[i].Location;
					
					// Font, text and colour are set on the inner label control; Location and Size
					// belong to the outer labelControl.
					m_smallthermoWidget.Labels[i].label.Font = sourceThermoWidget.Labels[i].label.Font;
					m_smallthermoWidget.Labels[i].label.Text = sourceThermoWidget.Labels[i].label.Text;
					m_smallthermoWidget.Labels[i].label.ForeColor = sourceThermoWidget.Labels[i].label.ForeColor;
					m_smallthermoWidget.Labels[i].Size = sourceThermoWidget.Labels[i].Size;
					// Points the copied label back at this dialog rather than at the dialog that
					// owned the source label.
					m_smallthermoWidget.Labels[i].m_wgtCfgDlg = this;
					// Puts the label on the copy's panel so it is shown with the copied widget.
					m_smallthermoWidget.thermometerpanel.Controls.Add(m_smallthermoWidget.Labels[i]);
				}
			}
			// Activation and deletion state are copied as they are, so an inactive or deleted
			// source yields an inactive or deleted copy.
			m_smallthermoWidget.IsActivated		= sourceThermoWidget.IsActivated;
			m_smallthermoWidget.IsDeleted		= sourceThermoWidget.IsDeleted;

	
			// Same three-level, text-only copy as in the add-widget constructor, read from the
			// source widget's own server tree.
			for (i = 0; i < sourceThermoWidget.m_serverTV.Nodes.Count; i++)
			{
				serverTreeView.Nodes.Add(sourceThermoWidget.m_serverTV.Nodes[i].Text);
				for(int j = 0; j < sourceThermoWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
				{
					serverTreeView.Nodes[i].Nodes.Add(sourceThermoWidget.m_serverTV.Nodes[i].Nodes[j].Text);
					for (int k = 0; k < sourceThermoWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceThermoWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
					}
				}
			}	
			
		}//End of WidgetConfigDlg()

		//Constructor to make a copy of large thermometer widget
		public WidgetConfigDlg(LargeThermometerWidget sourceThermoWidget)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Follows the same steps as the small thermometer constructor, writing into
			// m_thermoWidget.
			scaleIDtextBox.Click += new EventHandler(scaleIDtextBox_Click);
			mintextBox.Click += new EventHandler(scaleIDtextBox_Click);
			maxtextBox.Click += new EventHandler(scaleIDtextBox_Click);
			
			m_apppath = sourceThermoWidget.m_apppath;
			m_LanguageSelected = sourceThermoWidget.m_LanguageSelected;

			ShowDeleteBtn		= true;
			// Sets the large kind; m_smallthermoWidget stays null in this dialog.
			WidgetType = (int)WidgetConfigDlg.Widget.LargeThermometer;
			m_thermoWidget = new LargeThermometerWidget();
						
			LargeThermometerWidget.Thermometer_struct src  = sourceThermoWidget.Thermometer_S;
			LargeThermometerWidget.Thermometer_struct dest = m_thermoWidget.Thermometer_S;

			// Scale range, tick colours, pointer colour and font are copied in the same order as
			// for the small thermometer.
			m_thermoWidget.chanthermometer.ScaleRange.Span			  = sourceThermoWidget.chanthermometer.ScaleRange.Span;
			m_thermoWidget.chanthermometer.ScaleRange.Min			  = sourceThermoWidget.chanthermometer.ScaleRange.Min;
			m_thermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color	  = sourceThermoWidget.chanthermometer.ScaleDisplay.TickMajor.Color;
			m_thermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor  = sourceThermoWidget.chanthermometer.ScaleDisplay.TickMajor.ForeColor;
			m_thermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color	  = sourceThermoWidget.chanthermometer.ScaleDisplay.TickMinor.Color;
			m_thermoWidget.chanthermometer.Pointer.ForeColor					  = sourceThermoWidget.chanthermometer.Pointer.ForeColor;

			m_thermoWidget.chanthermometer.Font							  = sourceThermoWidget.chanthermometer.Font;

			dest.useOPCItem			 = src.useOPCItem;
			dest.id					 = src.id;
			dest.name				 = src.name;
			dest.minId				 = src.minId;
			dest.minName			 = src.minName;
			dest.maxId				 = src.maxId;
			dest.maxName			 = src.maxName;
			dest.useInternalAlarm    = src.useInternalAlarm;
			dest.HAlarmSP			 = src.HAlarmSP;
			dest.LAlarmSP			 = src.LAlarmSP;
	
			// Assigning back is what stores the copied ids and alarm setpoints on m_thermoWidget.
			m_thermoWidget.Thermometer_S = dest;

			//Labels
			int i;
			// Same label rules as for the small thermometer: slots matched by index, null source
			// slots skipped.
			for (i = 0; i < sourceThermoWidget.Labels.Length; i++)
			{
				if (sourceThermoWidget.Labels[i] != null)
				{
					if(m_thermoWidget.Labels[i] == null)
					{
						m_thermoWidget.Labels[i] = new labelControl();
					}

					m_thermoWidget.Labels[i].m_Index		   = sourceThermoWidget.Labels[i].m_Index;
					m_thermoWidget.Labels[i].m_Id			   = sourceThermoWidget.Labels[i].m_Id;
					m_thermoWidget.Labels[i].m_Name			   = sourceThermoWidget.Labels[i].m_Name;
					m_thermoWidget.Labels[i].m_Precision	   = sourceThermoWidget.Labels[i].m_Precision;
					m_thermoWidget.Labels[i].overangeMsg	   = sourceThermoWidget.Labels[i].overangeMsg;
					m_thermoWidget.Labels[i].Location		   = sourceThermoWidget.Labels[i].Location;
					
					m_thermoWidget.Labels[i].label.Font	       = sourceThermoWidget.Labels[i].label.Font;
					m_thermoWidget.Labels[i].label.Text	       = sourceThermoWidget.Labels[i].label.Text;
					m_thermoWidget.Labels[i].label.ForeColor  = sourceThermoWidget.Labels[i].label.ForeColor;
					m_thermoWidget.Labels[i].Size			   = sourceThermoWidget.Labels[i].Size;
					m_thermoWidget.Labels[i].m_wgtCfgDlg	   = this;
					// The large thermometer keeps its labels on thermopanel rather than
					// thermometerpanel.
					m_thermoWidget.thermopanel.Controls.Add(m_thermoWidget.Labels[i]);
				}
			}
		    // Copies the activated and deleted state unchanged.
		    m_thermoWidget.IsActivated		= sourceThermoWidget.IsActivated;
			m_thermoWidget.IsDeleted		= sourceThermoWidget.IsDeleted;
	
			// Text-only tree copy, three levels deep, from the source's m_serverTV.
			for (i = 0; i < sourceThermoWidget.m_serverTV.Nodes.Count; i++)
			{
				serverTreeView.Nodes.Add(sourceThermoWidget.m_serverTV.Nodes[i].Text);
				for(int j = 0; j < sourceThermoWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
				{
					serverTreeView.Nodes[i].Nodes.Add(sourceThermoWidget.m_serverTV.Nodes[i].Nodes[j].Text);
					for (int k = 0; k < sourceThermoWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceThermoWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
					}
				}
			}

			
		}//End of WidgetConfigDlg()

		//Constructor to make a copy of small digital widget
		public WidgetConfigDlg(SmallDigitalWidget sourceWidget)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// No click handlers are attached to the scale id, min or max boxes in this
			// constructor.
			m_apppath							= sourceWidget.m_apppath;
			m_LanguageSelected					= sourceWidget.m_LanguageSelected;
			
			ShowDeleteBtn						= true;
			// Allocated here, unlike in the thermometer copy constructors.
			m_TextString						= new string[2];
			WidgetType							= (int)WidgetConfigDlg.Widget.SmallDigital;
			m_smalldigitalWidget				= new SmallDigitalWidget();			
			// dest is edited and then written back to Digital_S, as in the thermometer
			// constructors.
			SmallDigitalWidget.Digital_Struct src  = sourceWidget.Digital_S;
			SmallDigitalWidget.Digital_Struct dest = m_smalldigitalWidget.Digital_S;
			// Copies only the outline colour, the border colour and the lit-segment colour of the
			// digital display.
			m_smalldigitalWidget.digitalAnalogWgt.Outline.Color = sourceWidget.digitalAnalogWgt.Outline.Color;
			m_smalldigitalWidget.digitalAnalogWgt.Border.Color  = sourceWidget.digitalAnalogWgt.Border.Color;
			m_smalldigitalWidget.digitalAnalogWgt.Segment.ColorOn = sourceWidget.digitalAnalogWgt.Segment.ColorOn;

		    // The digital record has no OPC flag and no min or max ids or names; it carries the
		    // overrange message instead.
		    dest.id					 = src.id;
			dest.name				= src.name;
			dest.useInternalAlarm   = src.useInternalAlarm;
			dest.HAlarmSP			= src.HAlarmSP;
			dest.LAlarmSP			= src.LAlarmSP;
			dest.overangeMsg		= src.overangeMsg;

			m_smalldigitalWidget.Digital_S = dest;
			// The overrange label's background and text colours are copied; its font is not.
			m_smalldigitalWidget.overrangeLabel.BackColor	= sourceWidget.overrangeLabel.BackColor;
			m_smalldigitalWidget.overrangeLabel.ForeColor   =  sourceWidget.overrangeLabel.ForeColor;

			int i;
			// Label copy follows the same index rules as the other constructors.
			for (i = 0; i < sourceWidget.Labels.Length; i++)
			{
				if (sourceWidget.Labels[i] != null)
				{
					if(m_smalldigitalWidget.Labels[i] == null)
					{
						m_smalldigitalWidget.Labels[i] = new labelControl();
					}

					m_smalldigitalWidget.Labels[i].m_Index		   = sourceWidget.Labels[i].m_Index;
					m_smalldigitalWidget.Labels[i].m_Id			   = sourceWidget.Labels[i].m_Id;
					m_smalldigitalWidget.Labels[i].m_Name			   = sourceWidget.Labels[i].m_Name;
					m_smalldigitalWidget.Labels[i].m_Precision	   = sourceWidget.Labels[i].m_Precision;
					m_smalldigitalWidget.Labels[i].overangeMsg	   = sourceWidget.Labels[i].overangeMsg;
					m_smalldigitalWidget.Labels[i].Location		   = sourceWidget.Labels[i].Location;
					
					m_smalldigitalWidget.Labels[i].label.Font	       = sourceWidget.Labels[i].label.Font;
					m_smalldigitalWidget.Labels[i].label.Text	       = sourceWidget.Labels[i].label.Text;
					m_smalldigitalWidget.Labels[i].label.ForeColor  = sourceWidget.Labels[i].label.ForeColor;
					m_smalldigitalWidget.Labels[i].Size			   = sourceWidget.Labels[i].Size;
					m_smalldigitalWidget.Labels[i].m_wgtCfgDlg	   = this;
					// Labels for this kind go on digitalpanel.
					m_smalldigitalWidget.digitalpanel.Controls.Add(m_smalldigitalWidget.Labels[i]);
				}
			}
			m_smalldigitalWidget.IsActivated	   = sourceWidget.IsActivated;
			m_smalldigitalWidget.IsDeleted		   = sourceWidget.IsDeleted;
			// AutoPrecision and the display's fixed Precision are both copied, so the copy keeps
			// whichever mode the source used.
			m_smalldigitalWidget.AutoPrecision	   = sourceWidget.AutoPrecision;
			m_smalldigitalWidget.digitalAnalogWgt.Precision = sourceWidget.digitalAnalogWgt.Precision;


			// Three-level, text-only copy of the source's server tree.
			for (i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
			{
				serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
				for(int j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
				{
					serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
					for (int k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
					}
				}
			}
			
		}//End of WidgetConfigDlg()

		//Constructor to make a copy of large digital widget
		public WidgetConfigDlg(LargeDigitalWidget sourceWidget)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// Same steps as the small digital constructor, writing into m_digitalWidget.
			m_apppath							= sourceWidget.m_apppath;
			m_LanguageSelected					= sourceWidget.m_LanguageSelected;

			ShowDeleteBtn						= true;
			m_TextString						= new string[2];
			WidgetType							= (int)WidgetConfigDlg.Widget.LargeDigital;
			m_digitalWidget						= new LargeDigitalWidget();
						
			LargeDigitalWidget.Digital_Struct src  = sourceWidget.Digital_S;
			LargeDigitalWidget.Digital_Struct dest = m_digitalWidget.Digital_S;
			// Outline, border and lit-segment colours, as for the small digital widget.
			m_digitalWidget.digitalAnalogWgt.Outline.Color	        = sourceWidget.digitalAnalogWgt.Outline.Color;
			m_digitalWidget.digitalAnalogWgt.Border.Color	        = sourceWidget.digitalAnalogWgt.Border.Color;
			m_digitalWidget.digitalAnalogWgt.Segment.ColorOn	    = sourceWidget.digitalAnalogWgt.Segment.ColorOn;

			// Same record fields as the small digital widget, including the overrange message.
			dest.id							= src.id;
			dest.name						= src.name;
			dest.useInternalAlarm			= src.useInternalAlarm;
			dest.HAlarmSP					= src.HAlarmSP;
			dest.LAlarmSP					= src.LAlarmSP;
			dest.overangeMsg				= src.overangeMsg;
			
			// Writing dest back is what stores the copied ids and setpoints on m_digitalWidget.
			m_digitalWidget.Digital_S = dest;
			// Overrange label colours are copied; its font is not.
			m_digitalWidget.overrangeLabel.BackColor	= sourceWidget.overrangeLabel.BackColor;
			m_digitalWidget.overrangeLabel.ForeColor	=  sourceWidget.overrangeLabel.ForeColor;

			//Labels
			int i;
			// Label slots are copied by index; empty source slots are skipped.
			for (i = 0; i < sourceWidget.Labels.Length; i++)
			{
				if (sourceWidget.Labels[i] != null)
				{
					if(m_digitalWidget.Labels[i] == null)
					{
						m_digitalWidget.Labels[i] = new labelControl();
					}

					m_digitalWidget.Labels[i].m_Index		   = sourceWidget.Labels[i].m_Index;
					m_digitalWidget.Labels[i].m_Id			   = sourceWidget.Labels[i].m_Id;
					m_digitalWidget.Labels[i].m_Name		   = sourceWidget.Labels[i].m_Name;
					m_digitalWidget.Labels[i].m_Precision      = sourceWidget.Labels[i].m_Precision;
					m_digitalWidget.Labels[i].overangeMsg      = sourceWidget.Labels[i].overangeMsg;
					m_digitalWidget.Labels[i].Location		   = sourceWidget.Labels[i].Location;
					
					m_digitalWidget.Labels[i].label.Font       = sourceWidget.Labels[i].label.Font;
					m_digitalWidget.Labels[i].label.Text       = sourceWidget.Labels[i].label.Text;
					m_digitalWidget.Labels[i].label.ForeColor  = sourceWidget.Labels[i].label.ForeColor;
					m_digitalWidget.Labels[i].Size			   = sourceWidget.Labels[i].Size;
					m_digitalWidget.Labels[i].m_wgtCfgDlg	   = this;
					// The large digital widget keeps its labels on panelDigital.
					m_digitalWidget.panelDigital.Controls.Add(m_digitalWidget.Labels[i]);
				}
			}
		    m_digitalWidget.IsActivated		= sourceWidget.IsActivated;
			m_digitalWidget.IsDeleted		= sourceWidget.IsDeleted;
			// Precision mode and value are copied together.
			m_digitalWidget.AutoPrecision	= sourceWidget.AutoPrecision;
			m_digitalWidget.digitalAnalogWgt.Precision = sourceWidget.digitalAnalogWgt.Precision;
			
			// Text-only server tree copy, three levels deep.
			for (i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
			{
				serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
				for(int j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
				{
					serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
					for (int k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
					{
						serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
					}
				}
			}			
		}//End of WidgetConfigDlg()

        //Constructor to make a copy of Small display double widget
        public WidgetConfigDlg(SmallDisplayDoubleWidget sourceWidget)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Like the digital constructors, this one attaches no click handlers to the scale id,
            // min or max boxes.
            m_apppath = sourceWidget.m_apppath;
            m_LanguageSelected = sourceWidget.m_LanguageSelected;
            ShowDeleteBtn = true;
            m_TextString = new string[2];
            WidgetType = (int)WidgetConfigDlg.Widget.SmallDisplayDouble;
            m_smalldoubleWidget = new SmallDisplayDoubleWidget();
            // dest is written back to Digital_S once its fields are filled.
            SmallDisplayDoubleWidget.Digital_Struct src = sourceWidget.Digital_S;
            SmallDisplayDoubleWidget.Digital_Struct dest = m_smalldoubleWidget.Digital_S;
            // The double display copies background, border and text colours and also its font,
            // which the digital display does not.
            m_smalldoubleWidget.displayDoubleCtl.BackColor = sourceWidget.displayDoubleCtl.BackColor;
            m_smalldoubleWidget.displayDoubleCtl.Border.Color = sourceWidget.displayDoubleCtl.Border.Color;
            m_smalldoubleWidget.displayDoubleCtl.ForeColor = sourceWidget.displayDoubleCtl.ForeColor;
            m_smalldoubleWidget.displayDoubleCtl.Font = sourceWidget.displayDoubleCtl.Font;

            // Same record fields as the digital widgets: id, name, alarm flag, both setpoints and
            // overrange message.
            dest.id = src.id;
            dest.name = src.name;
            dest.useInternalAlarm = src.useInternalAlarm;
            dest.HAlarmSP = src.HAlarmSP;
            dest.LAlarmSP = src.LAlarmSP;
            dest.overangeMsg = src.overangeMsg;

            m_smalldoubleWidget.Digital_S = dest;
            // Unlike the digital constructors, the overrange label's font is copied along with its
            // colours.
            m_smalldoubleWidget.overrangeLabel.BackColor = sourceWidget.overrangeLabel.BackColor;
            m_smalldoubleWidget.overrangeLabel.ForeColor = sourceWidget.overrangeLabel.ForeColor;
            m_smalldoubleWidget.overrangeLabel.Font = sourceWidget.overrangeLabel.Font;

            int i;
            // Label slots are copied by index; empty source slots are skipped.
            for (i = 0; i < sourceWidget.Labels.Length; i++)
            {
                if (sourceWidget.Labels[i] != null)
                {
                    if (m_smalldoubleWidget.Labels[i] == null)
                    {
                        m_smalldoubleWidget.Labels[i] = new labelControl();
                    }

                    m_smalldoubleWidget.Labels[i].m_Index = sourceWidget.Labels[i].m_Index;
                    m_smalldoubleWidget.Labels[i].m_Id = sourceWidget.Labels[i].m_Id;
                    m_smalldoubleWidget.Labels[i].m_Name = sourceWidget.Labels[i].m_Name;
                    m_smalldoubleWidget.Labels[i].m_Precision = sourceWidget.Labels[i].m_Precision;
                    m_smalldoubleWidget.Labels[i].overangeMsg = sourceWidget.Labels[i].overangeMsg;
                    m_smalldoubleWidget.Labels[i].Location = sourceWidget.Labels[i].Location;

                    m_smalldoubleWidget.Labels[i].label.Font = sourceWidget.Labels[i].label.Font;
                    m_smalldoubleWidget.Labels[i].label.Text = sourceWidget.Labels[i].label.Text;
                    m_smalldoubleWidget.Labels[i].label.ForeColor = sourceWidget.Labels[i].label.ForeColor;
                    m_smalldoubleWidget.Labels[i].Size = sourceWidget.Labels[i].Size;
                    m_smalldoubleWidget.Labels[i].m_wgtCfgDlg = this;
                    // Labels for this kind go on panelDisplay.
                    m_smalldoubleWidget.panelDisplay.Controls.Add(m_smalldoubleWidget.Labels[i]);
                }
            }
            m_smalldoubleWidget.IsActivated = sourceWidget.IsActivated;
            m_smalldoubleWidget.IsDeleted = sourceWidget.IsDeleted;
            m_smalldoubleWidget.AutoPrecision = sourceWidget.AutoPrecision;
            // Precision sits under TextFormatting on this display, not directly on the control as
            // on the digital displays.
            m_smalldoubleWidget.displayDoubleCtl.TextFormatting.Precision = sourceWidget.displayDoubleCtl.TextFormatting.Precision;

            // Text-only server tree copy, three levels deep.
            for (i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
            {
                serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
                for (int j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
                {
                    serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
                    for (int k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
                    }
                }
            }
        }//End of WidgetConfigDlg()

        //Constructor to make a copy of Large display double widget
        public WidgetConfigDlg(LargeDisplayDoubleWidget sourceWidget)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Same steps as the small double-display constructor, writing into m_doubleWidget.
            m_apppath = sourceWidget.m_apppath;
            m_LanguageSelected = sourceWidget.m_LanguageSelected;

            ShowDeleteBtn = true;
            m_TextString = new string[2];
            WidgetType = (int)WidgetConfigDlg.Widget.LargeDisplayDouble;
            m_doubleWidget = new LargeDisplayDoubleWidget();

            LargeDisplayDoubleWidget.Digital_Struct src = sourceWidget.Digital_S;
            LargeDisplayDoubleWidget.Digital_Struct dest = m_doubleWidget.Digital_S;
            // Background, border colour, text colour and font of the display control.
            m_doubleWidget.displayDoubleCtl.BackColor = sourceWidget.displayDoubleCtl.BackColor;
            m_doubleWidget.displayDoubleCtl.Border.Color = sourceWidget.displayDoubleCtl.Border.Color;
            m_doubleWidget.displayDoubleCtl.ForeColor = sourceWidget.displayDoubleCtl.ForeColor;
            m_doubleWidget.displayDoubleCtl.Font = sourceWidget.displayDoubleCtl.Font;

            dest.id = src.id;
            dest.name = src.name;
            dest.useInternalAlarm = src.useInternalAlarm;
            dest.HAlarmSP = src.HAlarmSP;
            dest.LAlarmSP = src.LAlarmSP;
            dest.overangeMsg = src.overangeMsg;

            // Writing dest back is what stores the copied record on m_doubleWidget.
            m_doubleWidget.Digital_S = dest;
            // Both colours and the font of the overrange label are copied.
            m_doubleWidget.overrangeLabel.BackColor = sourceWidget.overrangeLabel.BackColor;
            m_doubleWidget.overrangeLabel.ForeColor = sourceWidget.overrangeLabel.ForeColor;
            m_doubleWidget.overrangeLabel.Font = sourceWidget.overrangeLabel.Font;

            int i;
            // Label slots are copied by index; empty source slots are skipped.
            for (i = 0; i < sourceWidget.Labels.Length; i++)
            {
                if (sourceWidget.Labels[i] != null)
                {
                    if (m_doubleWidget.Labels[i] == null)
                    {
                        m_doubleWidget.Labels[i] = new labelControl();
                    }

                    m_doubleWidget.Labels[i].m_Index = sourceWidget.Labels[i].m_Index;
                    m_doubleWidget.Labels[i].m_Id = sourceWidget.Labels[i].m_Id;
                    m_doubleWidget.Labels[i].m_Name = sourceWidget.Labels[i].m_Name;
                    m_doubleWidget.Labels[i].m_Precision = sourceWidget.Labels[i].m_Precision;
                    m_doubleWidget.Labels[i].overangeMsg = sourceWidget.Labels[i].overangeMsg;
                    m_doubleWidget.Labels[i].Location = sourceWidget.Labels[i].Location;

                    m_doubleWidget.Labels[i].label.Font = sourceWidget.Labels[i].label.Font;
                    m_doubleWidget.Labels[i].label.Text = sourceWidget.Labels[i].label.Text;
                    m_doubleWidget.Labels[i].label.ForeColor = sourceWidget.Labels[i].label.ForeColor;
                    m_doubleWidget.Labels[i].Size = sourceWidget.Labels[i].Size;
                    m_doubleWidget.Labels[i].m_wgtCfgDlg = this;
                    // The large double display also keeps its labels on panelDisplay.
                    m_doubleWidget.panelDisplay.Controls.Add(m_doubleWidget.Labels[i]);
                }
            }
            m_doubleWidget.IsActivated = sourceWidget.IsActivated;
            m_doubleWidget.IsDeleted = sourceWidget.IsDeleted;
            // AutoPrecision and TextFormatting.Precision are copied as a pair.
            m_doubleWidget.AutoPrecision = sourceWidget.AutoPrecision;
            m_doubleWidget.displayDoubleCtl.TextFormatting.Precision = sourceWidget.displayDoubleCtl.TextFormatting.Precision;

            // Text-only server tree copy, three levels deep, from the source widget's m_serverTV.
            for (i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
            {
                serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
                for (int j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
                {
                    serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
                    for (int k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
                    }
                }
            }
        }//End of WidgetConfigDlg()
	}
}
