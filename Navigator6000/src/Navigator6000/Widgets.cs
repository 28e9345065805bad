using System;
using System.Drawing;
using System.Windows.Forms;
using SourceLibrary;
using System.Reflection;
using Iocomp.Instrumentation.Standard;

namespace Navigator6000
{
	/// <summary>
	/// Small digital widget (1 digit and smaller) for dashboard use.
	/// </summary>
	public class SmallDigitalWidget : UserControl
	{
        public const int DigitalWidgetConfig = (int)WidgetConfigDlg.Widget.SmallDigital;
        public struct Digital_Struct
        {
            public string name;
            public string id;
            public bool useInternalAlarm;
            public Double HAlarmSP;
            public Double LAlarmSP;
            public string overangeMsg;
        }
           
        public Digital_Struct Digital_S;
		public bool IsActivated;
        public bool IsDeleted;
        public TreeView m_serverTV;
        public string m_apppath;
        public bool AutoPrecision;
        public int m_LanguageSelected;

        private bool DragWidget;
        private int WidgetMouseUp_X;
        private int WidgetMouseUp_Y;
        private bool DragAlarmLabel;
        private int AlarmLabelMouseUp_X ;
        private int AlarmLabelMouseUp_Y ;
 
        public string m_clientused = "";

        public labelControl[] Labels;
 
        public SmallDigitalWidget()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            Digital_S = new Digital_Struct();
            Digital_S.id = "";
            Digital_S.name = "";
            Digital_S.useInternalAlarm = false;
            Digital_S.HAlarmSP = 0.0;
            Digital_S.LAlarmSP = 0.0;
            Digital_S.overangeMsg = "OverRange";
			IsActivated = false;
            IsDeleted = false;
            m_serverTV = null;
            m_apppath = "";
            m_LanguageSelected = 0;
            DragWidget = false;
            WidgetMouseUp_X = 0;
            WidgetMouseUp_Y = 0;
            AutoPrecision = true;
            Labels = new labelControl[10];
            DragAlarmLabel = false;
            AlarmLabelMouseUp_X = 0;
            AlarmLabelMouseUp_Y = 0;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
            this.digitalpanel = new System.Windows.Forms.Panel();
            this.digitalAnalogWgt = new Iocomp.Instrumentation.Standard.SevenSegmentAnalog();
            this.overrangeLabel = new System.Windows.Forms.Label();
            this.alarmLabel = new System.Windows.Forms.Label();
            this.digitalpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // digitalpanel
            // 
            this.digitalpanel.BackColor = System.Drawing.SystemColors.GrayText;
            this.digitalpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.digitalpanel.Controls.Add(this.digitalAnalogWgt);
            this.digitalpanel.Controls.Add(this.overrangeLabel);
            this.digitalpanel.Controls.Add(this.alarmLabel);
            this.digitalpanel.Location = new System.Drawing.Point(0, 0);
            this.digitalpanel.Name = "digitalpanel";
            this.digitalpanel.Size = new System.Drawing.Size(150, 76);
            this.digitalpanel.TabIndex = 0;
            this.digitalpanel.DoubleClick += new System.EventHandler(this.digitalpanel_DoubleClick);
            this.digitalpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.digitalpanel_MouseDown);
            this.digitalpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.digitalpanel_MouseMove);
            this.digitalpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.digitalpanel_MouseUp);
            // 
            // digitalAnalogWgt
            // 
            this.digitalAnalogWgt.LoadingBegin();
            this.digitalAnalogWgt.DigitCount = 6;
            this.digitalAnalogWgt.Location = new System.Drawing.Point(0, 18);
            this.digitalAnalogWgt.Name = "digitalAnalogWgt";
            this.digitalAnalogWgt.Segment.ShowOffSegments = false;
            this.digitalAnalogWgt.Size = new System.Drawing.Size(149, 36);
            this.digitalAnalogWgt.UpdateFrameRate = 50;
            this.digitalAnalogWgt.DoubleClick += new System.EventHandler(this.digitalpanel_DoubleClick);
            this.digitalAnalogWgt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.digitalpanel_MouseDown);
            this.digitalAnalogWgt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.digitalpanel_MouseUp);
            this.digitalAnalogWgt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.digitalpanel_MouseMove);
            this.digitalAnalogWgt.LoadingEnd();
            // 
            // overrangeLabel
            // 
            this.overrangeLabel.BackColor = System.Drawing.Color.Black;
            this.overrangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overrangeLabel.ForeColor = System.Drawing.Color.Lime;
            this.overrangeLabel.Location = new System.Drawing.Point(1, 18);
            this.overrangeLabel.Name = "overrangeLabel";
            this.overrangeLabel.Size = new System.Drawing.Size(146, 36);
            this.overrangeLabel.TabIndex = 4;
            this.overrangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alarmLabel
            // 
            this.alarmLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmLabel.ForeColor = System.Drawing.Color.Red;
            this.alarmLabel.Location = new System.Drawing.Point(1, 2);
            this.alarmLabel.Name = "alarmLabel";
            this.alarmLabel.Size = new System.Drawing.Size(48, 16);
            this.alarmLabel.TabIndex = 3;
            this.alarmLabel.Text = "Alarm";
            this.alarmLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseDown);
            this.alarmLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseMove);
            this.alarmLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseUp);
            // 
            // SmallDigitalWidget
            // 
            this.Controls.Add(this.digitalpanel);
            this.Name = "SmallDigitalWidget";
            this.Size = new System.Drawing.Size(150, 76);
            this.digitalpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

        public System.Windows.Forms.Label alarmLabel;
        public System.Windows.Forms.Label overrangeLabel;
        public Iocomp.Instrumentation.Standard.SevenSegmentAnalog digitalAnalogWgt;
        public System.Windows.Forms.Panel digitalpanel;
        private System.ComponentModel.Container components;

        private void digitalpanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int i;
                object parent = this.Parent;
                string name = parent.GetType().ToString();

                // If inside configuration form, do not edit: levels of panels below   
                if (name == "Navigator6000.WidgetConfigDlg") return;
                if ((name == "System.Windows.Forms.Panel") && (((Panel)parent).Name == "realtimeviewtoppanel")) return;
                
                WidgetConfigDlg WidgetConfigDialog = new WidgetConfigDlg(this);
                WidgetConfigDialog.m_clientused = this.m_clientused;
                WidgetConfigDialog.WidgetType = (int)WidgetConfigDlg.Widget.SmallDigital;
                DialogResult dlgRes = WidgetConfigDialog.ShowDialog();
                if (dlgRes == DialogResult.OK)
                {
                    SmallDigitalWidget digitalWidget = WidgetConfigDialog.m_smalldigitalWidget;
                    SmallDigitalWidget.Digital_Struct Digital_S_tmpStruct = digitalWidget.Digital_S;
                    Iocomp.Instrumentation.Standard.SevenSegmentAnalog chanDigital = digitalWidget.digitalAnalogWgt;

                    // Copy properties of configuration dialog - which are user configured - to channel dialog
                    digitalAnalogWgt.Outline.Color = chanDigital.Outline.Color;
                    digitalAnalogWgt.Border.Color = chanDigital.Border.Color;
                    digitalAnalogWgt.Segment.ColorOn = chanDigital.Segment.ColorOn;
                    
                    // Copy NEW properties into SmallDigitalWidget
                    Digital_S.id = Digital_S_tmpStruct.id;
                    Digital_S.name = Digital_S_tmpStruct.name;
                    Digital_S.useInternalAlarm = Digital_S_tmpStruct.useInternalAlarm;
                    Digital_S.HAlarmSP = Digital_S_tmpStruct.HAlarmSP;
                    Digital_S.LAlarmSP = Digital_S_tmpStruct.LAlarmSP;
                    Digital_S.overangeMsg = Digital_S_tmpStruct.overangeMsg;
                    overrangeLabel.BackColor = digitalWidget.overrangeLabel.BackColor;
                    overrangeLabel.ForeColor = digitalWidget.overrangeLabel.ForeColor;
                    // Erase and then copy labels
                    for (i = 0; i < Labels.Length; i++)
                    {
                        if (Labels[i] != null)
                        {
                            Labels[i].m_Index = -1;
                            Labels[i].m_Name = "";
                            Labels[i].m_Id = "";
                            Labels[i].m_Precision = 0;
                            Labels[i].overangeMsg = "OverRange";
                            digitalpanel.Controls.Remove(Labels[i]);
                            Labels[i].Dispose();
                            Labels[i] = null;
                        }
                    }
                    for (i = 0; i < digitalWidget.Labels.Length; i++)
                    {
                        if (digitalWidget.Labels[i] != null)
                        {
                            if (Labels[i] == null) Labels[i] = new labelControl();
                            Labels[i].m_Index = digitalWidget.Labels[i].m_Index;
                            Labels[i].m_Id = digitalWidget.Labels[i].m_Id;
                            Labels[i].m_Name = digitalWidget.Labels[i].m_Name;
                            Labels[i].m_Precision = digitalWidget.Labels[i].m_Precision;
                            Labels[i].overangeMsg = digitalWidget.Labels[i].overangeMsg;
                            Labels[i].Location = digitalWidget.Labels[i].Location;
                            Labels[i].label.Font = digitalWidget.Labels[i].label.Font;
                            Labels[i].label.Text = digitalWidget.Labels[i].label.Text;
                            Labels[i].label.ForeColor = digitalWidget.Labels[i].label.ForeColor;
                            Labels[i].Size = digitalWidget.Labels[i].Size;
                            digitalpanel.Controls.Add(Labels[i]);
                            if (Labels[i].m_Id == "") Labels[i].label.Text = digitalWidget.Labels[i].label.Text;
                        }
                    }

                    IsActivated = digitalWidget.IsActivated;
                    IsDeleted = digitalWidget.IsDeleted;
                    AutoPrecision = digitalWidget.AutoPrecision;
                    digitalAnalogWgt.Precision = digitalWidget.digitalAnalogWgt.Precision;
                }
                else if (dlgRes == DialogResult.Abort)
                {   // deletion - must free memory resources used
                  // We delete it : Dispose of all the widget's controls
                    IsDeleted = true;
                    for (i = 0; i < this.Controls.Count; i++) this.Controls[i].Dispose();
                    base.Dispose();
                    // DO NOT dispose of the digital widget itself otherwise DragWidget might fail !
                    // The call above does not dispose of digital widget but frees the memory occupied
                    // by its controls (label, plot...)
                }
                WidgetConfigDialog.Dispose();
                // Free resources
                GC.Collect();
            }
            catch 
            { 
            }
        }

        private void digitalpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this == null) return; // widget must be created to be moved
            
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
            
            // If inside widget, do not drag widget      

            // WIDGET moving BEGIN
            if (name == "Navigator6000.WidgetConfigDlg") return;
            DragWidget = true;
            WidgetMouseUp_X = e.X;
            WidgetMouseUp_Y = e.Y;
            // WIDGET moving END
        }

        private void digitalpanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
 
            // If inside widget, do not drag widget      

            // WIDGET moving BEGIN
            if (name == "Navigator6000.WidgetConfigDlg") return;
            DragWidget = false;
            // WIDGET moving END
        }

        private void digitalpanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
           
            // If inside widget, do not drag widget      

            // WIDGET moving BEGIN
            if (name == "Navigator6000.WidgetConfigDlg") return;
            if (DragWidget)
            {
                int posleft = this.Left;
                int postop = this.Top;
                int mousex = e.X;
                int mousey = e.Y;
                int x = (mousex + posleft - WidgetMouseUp_X);
                int y = (mousey + postop - WidgetMouseUp_Y);
                
                this.Left = x;
                this.Top = y;
            }
            // WIDGET moving END
        }

        private void alarmLabel_MouseUp(object sender, MouseEventArgs e)
        {
            object parent = this.Parent;
            if (parent == null) return;
            string name = parent.GetType().ToString();
            if (name != "Navigator6000.WidgetConfigDlg") return;
            DragAlarmLabel = false;
        }

        private void alarmLabel_MouseDown(object sender, MouseEventArgs e)
        {
            object parent = this.Parent;
            if (parent == null) return;
            string name = parent.GetType().ToString();
            if (name != "Navigator6000.WidgetConfigDlg") return;
            
            DragAlarmLabel = true;
            AlarmLabelMouseUp_X = e.X;
            AlarmLabelMouseUp_Y = e.Y;
        }

        private void alarmLabel_MouseMove(object sender, MouseEventArgs e)
        {
            object parent = this.Parent;
            if (parent == null) return;
            string name = parent.GetType().ToString();
            if (name != "Navigator6000.WidgetConfigDlg") return;
            if (DragAlarmLabel)
            {
                int posleft = alarmLabel.Left;
                int postop = alarmLabel.Top;
                int mousex = e.X;
                int mousey = e.Y;
                int x = (mousex + posleft - AlarmLabelMouseUp_X);
                int y = (mousey + postop - AlarmLabelMouseUp_Y);

                alarmLabel.Left = x;
                alarmLabel.Top = y;
            }
        }
    }

    /// <summary>
    /// Large Thermometer Widget (large as in larger than a single digit.)
    /// </summary>
    public class LargeThermometerWidget : UserControl
    {
        public const int LargeThermometerWgtConfig = (int)WidgetConfigDlg.Widget.LargeThermometer;
        public struct Thermometer_struct
        {
            public bool useOPCItem;             // if false: use fields low+top else: use name/id
            public string name;
            public string id;
            public string minName;
            public string minId;
            public string maxName;
            public string maxId;
            public Boolean useInternalAlarm;
            public Double HAlarmSP;
            public Double LAlarmSP;
            public int DisplayStyle; // for future use
        }

        public labelControl[] Labels;
        public Thermometer_struct Thermometer_S;
        public TreeView m_serverTV;
        public string m_apppath;

        private bool DragWidget;
        private int WidgetMouseUp_X;
        private int WidgetMouseUp_Y;
        public bool IsActivated;
        public bool IsDeleted;
        private bool DragAlarmLabel;
        private int AlarmLabelMouseUp_X;
        private int AlarmLabelMouseUp_Y;
        
        public string m_clientused = "";

        public int m_LanguageSelected;

        public LargeThermometerWidget()
        {
            InitializeComponent();
            Labels = new labelControl[10];
            m_serverTV = null;
            m_apppath = "";
            m_LanguageSelected = 0;
            Thermometer_S = new Thermometer_struct();
            Thermometer_S.id = "";
            Thermometer_S.name = "";
            Thermometer_S.minId = "";
            Thermometer_S.minName = "";
            Thermometer_S.maxId = "";
            Thermometer_S.maxName = "";
            Thermometer_S.useInternalAlarm = false;
            Thermometer_S.HAlarmSP = 0.0;
            Thermometer_S.LAlarmSP = 0.0;
            Thermometer_S.useOPCItem = false;
            IsActivated = false;
            IsDeleted = false;
            DragAlarmLabel = false;
            AlarmLabelMouseUp_X = 0;
            AlarmLabelMouseUp_Y = 0;
        } //LargeThermometerWidget

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.alarmLabel = new System.Windows.Forms.Label();
            this.chanthermometer = new Iocomp.Instrumentation.Standard.Thermometer();
            this.thermopanel = new System.Windows.Forms.Panel();
            this.thermopanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // alarmLabel
            // 
            this.alarmLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmLabel.ForeColor = System.Drawing.Color.Red;
            this.alarmLabel.Location = new System.Drawing.Point(2, 1);
            this.alarmLabel.Name = "alarmLabel";
            this.alarmLabel.Size = new System.Drawing.Size(48, 16);
            this.alarmLabel.TabIndex = 1;
            this.alarmLabel.Text = "Alarm";
            this.alarmLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseUp);
            this.alarmLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseMove);
            this.alarmLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseDown);
            // 
            // chanthermometer
            // 
            this.chanthermometer.LoadingBegin();
            this.chanthermometer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.chanthermometer.BackColor = System.Drawing.SystemColors.Control;
            this.chanthermometer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chanthermometer.Location = new System.Drawing.Point(8, 34);
            this.chanthermometer.Name = "chanthermometer";
            this.chanthermometer.Pointer.ForeColor = System.Drawing.Color.Gold;
            this.chanthermometer.Size = new System.Drawing.Size(70, 196);
            this.chanthermometer.UpdateFrameRate = 50;
            this.chanthermometer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.thermopanel_MouseUp);
            this.chanthermometer.DoubleClick += new System.EventHandler(this.thermopanel_DoubleClick);
            this.chanthermometer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.thermopanel_MouseMove);
            this.chanthermometer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.thermopanel_MouseDown);
            this.chanthermometer.LoadingEnd();
            // 
            // thermopanel
            // 
            this.thermopanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.thermopanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thermopanel.Controls.Add(this.alarmLabel);
            this.thermopanel.Controls.Add(this.chanthermometer);
            this.thermopanel.Location = new System.Drawing.Point(0, 0);
            this.thermopanel.Name = "thermopanel";
            this.thermopanel.Size = new System.Drawing.Size(130, 260);
            this.thermopanel.TabIndex = 3;
            this.thermopanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.thermopanel_MouseUp);
            this.thermopanel.DoubleClick += new System.EventHandler(this.thermopanel_DoubleClick);
            this.thermopanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.thermopanel_MouseMove);
            this.thermopanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.thermopanel_MouseDown);
            // 
            // LargeThermometerWidget
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.thermopanel);
            this.Name = "LargeThermometerWidget";
            this.Size = new System.Drawing.Size(130, 260);
            this.DoubleClick += new System.EventHandler(this.thermopanel_DoubleClick);
            this.thermopanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }	
        #endregion

        public System.Windows.Forms.Label alarmLabel;
        public Iocomp.Instrumentation.Standard.Thermometer chanthermometer;
        public System.Windows.Forms.Panel thermopanel;
        private System.ComponentModel.IContainer components;

        private void thermopanel_MouseDown(object sender, MouseEventArgs e)
        {   // WIDGET moving allowed here
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
            if (name == "Navigator6000.WidgetConfigDlg") return;

            DragWidget = true;
            WidgetMouseUp_X = e.X;
            WidgetMouseUp_Y = e.Y;
        }

        private void thermopanel_MouseUp(object sender, MouseEventArgs e)
        {   // WIDGET moving allowed here
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
            if (name == "Navigator6000.WidgetConfigDlg") return;
            DragWidget = false;
        }

        private void thermopanel_MouseMove(object sender, MouseEventArgs e)
        {   // WIDGET moving allowed here
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
            if (name == "Navigator6000.WidgetConfigDlg") return;

            // thermopanel - widget moving
            if (DragWidget)
            {
                int posleft = this.Left;
                int postop = this.Top;
                int mousex = e.X;
                int mousey = e.Y;
                int x = (mousex + posleft - WidgetMouseUp_X);
                int y = (mousey + postop - WidgetMouseUp_Y);
                this.Left = x;
                this.Top = y;
            }
        }

        private void thermopanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int i;
                object parent = this.Parent;
                string name = parent.GetType().ToString();

                // If inside configuration form, do not edit: levels of panels below   
                if (name == "Navigator6000.WidgetConfigDlg") return;
                if ((name == "System.Windows.Forms.Panel") && (((Panel)parent).Name == "realtimeviewtoppanel")) return;

                WidgetConfigDlg WidgetConfigDialog = new WidgetConfigDlg(this);
                WidgetConfigDialog.m_clientused = this.m_clientused;
                WidgetConfigDialog.WidgetType = (int)WidgetConfigDlg.Widget.LargeThermometer;
                DialogResult dlgRes = WidgetConfigDialog.ShowDialog();
                if (dlgRes == DialogResult.OK)
                { // retrieve information from dialog
                    LargeThermometerWidget thermoWidget = WidgetConfigDialog.m_thermoWidget;
                    LargeThermometerWidget.Thermometer_struct Thermometer_S_tmpStruct = thermoWidget.Thermometer_S;
                    Iocomp.Instrumentation.Standard.Thermometer chanThermometer = thermoWidget.chanthermometer;

                    // Copy properties of configuration dialog - which are user configured - to channel dialog
                    chanthermometer.ScaleRange.Min = chanThermometer.ScaleRange.Min;
                    chanthermometer.ScaleRange.Span = chanThermometer.ScaleRange.Span;
                    chanthermometer.ScaleDisplay.TickMajor.Color = chanThermometer.ScaleDisplay.TickMajor.Color;
                    chanthermometer.ScaleDisplay.TickMajor.ForeColor = chanThermometer.ScaleDisplay.TickMajor.ForeColor;
                    chanthermometer.ScaleDisplay.TickMinor.Color = chanThermometer.ScaleDisplay.TickMinor.Color;
                    chanthermometer.Pointer.ForeColor = chanThermometer.Pointer.ForeColor;
                    chanthermometer.Font = chanThermometer.Font;

                    // Copy NEW properties into LargeThermometerWidget
                    Thermometer_S.useOPCItem = Thermometer_S_tmpStruct.useOPCItem;
                    Thermometer_S.id = Thermometer_S_tmpStruct.id;
                    Thermometer_S.name = Thermometer_S_tmpStruct.name;
                    Thermometer_S.minId = Thermometer_S_tmpStruct.minId;
                    Thermometer_S.minName = Thermometer_S_tmpStruct.minName;
                    Thermometer_S.maxId = Thermometer_S_tmpStruct.maxId;
                    Thermometer_S.maxName = Thermometer_S_tmpStruct.maxName;
                    Thermometer_S.useInternalAlarm = Thermometer_S_tmpStruct.useInternalAlarm;
                    Thermometer_S.HAlarmSP = Thermometer_S_tmpStruct.HAlarmSP;
                    Thermometer_S.LAlarmSP = Thermometer_S_tmpStruct.LAlarmSP;
                    
                    // Erase and then copy labels
                    for (i = 0; i < Labels.Length; i++)
                    {
                        if (Labels[i] != null)
                        {
                            Labels[i].m_Index = -1;
                            Labels[i].m_Name = "";
                            Labels[i].m_Id = "";
                            Labels[i].m_Precision = 0;
                            Labels[i].overangeMsg = "OverRange";
                            thermopanel.Controls.Remove(Labels[i]);
                            Labels[i].Dispose();
                            Labels[i] = null;
                        }
                    }
                    for (i = 0; i < thermoWidget.Labels.Length; i++)
                    {
                        if (thermoWidget.Labels[i] != null)
                        {
                            if (Labels[i] == null) Labels[i] = new labelControl();
                            Labels[i].m_Index = thermoWidget.Labels[i].m_Index;
                            Labels[i].m_Id = thermoWidget.Labels[i].m_Id;
                            Labels[i].m_Name = thermoWidget.Labels[i].m_Name;
                            Labels[i].m_Precision = thermoWidget.Labels[i].m_Precision;
                            Labels[i].overangeMsg = thermoWidget.Labels[i].overangeMsg;
                            Labels[i].Location = thermoWidget.Labels[i].Location;
                            Labels[i].label.Font = thermoWidget.Labels[i].label.Font;
                            Labels[i].label.Text = thermoWidget.Labels[i].label.Text;
                            Labels[i].label.ForeColor = thermoWidget.Labels[i].label.ForeColor;
                            Labels[i].Size = thermoWidget.Labels[i].Size;
                            thermopanel.Controls.Add(Labels[i]);
                            if (Labels[i].m_Id == "") Labels[i].label.Text = thermoWidget.Labels[i].label.Text;
                        }
                    }

                    IsActivated = thermoWidget.IsActivated;
                    IsDeleted = thermoWidget.IsDeleted;
                }
                else if (dlgRes == DialogResult.Abort)
                {   // deletion - must free memory resources used

                    // Dispose of all the widget's controls
                    IsDeleted = true;
                    for (i = 0; i < this.Controls.Count; i++) this.Controls[i].Dispose();
                    base.Dispose();
                    // DO NOT dispose of the thermo meter widget itself otherwise DragWidget might fail !
                    // The call above does not dispose of thermo widget but frees the memory occupied
                    // by its controls (label, Thermometer...)
                }
                WidgetConfigDialog.Dispose();
                WidgetConfigDialog = null;

                // Free resources
                GC.Collect();
            }
            catch 
            { 
            }
        }

        private void alarmLabel_MouseDown(object sender, MouseEventArgs e)
        {
            object parent = this.Parent;
            if (parent == null) return;
            string name = parent.GetType().ToString();
            if (name != "Navigator6000.WidgetConfigDlg") return;

            DragAlarmLabel = true;
            AlarmLabelMouseUp_X = e.X;
            AlarmLabelMouseUp_Y = e.Y;
        }

        private void alarmLabel_MouseUp(object sender, MouseEventArgs e)
        {
            object parent = this.Parent;
            if (parent == null) return;
            string name = parent.GetType().ToString();
            if (name != "Navigator6000.WidgetConfigDlg") return;
            DragAlarmLabel = false;
        }

        private void alarmLabel_MouseMove(object sender, MouseEventArgs e)
        {
            object parent = this.Parent;
            if (parent == null) return;
            string name = parent.GetType().ToString();
            if (name != "Navigator6000.WidgetConfigDlg") return;
            if (DragAlarmLabel)
            {
                int posleft = alarmLabel.Left;
                int postop = alarmLabel.Top;
                int mousex = e.X;
                int mousey = e.Y;
                int x = (mousex + posleft - AlarmLabelMouseUp_X);
                int y = (mousey + postop - AlarmLabelMouseUp_Y);

                alarmLabel.Left = x;
                alarmLabel.Top = y;
            }
        }
	} //LargeThermometerWidget
} //namespace Navigator6000
