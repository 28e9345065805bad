using System;
using System.Drawing;
using System.Windows.Forms;

namespace Navigator6000
{
    /// <summary>
    /// Small Thermometer Widget: the thermometer gauge in the small size.
    /// </summary>
    public class SmallThermometerWgt : UserControl
    {
        public const int SmallThermometerWgtconfig = (int)WidgetConfigDlg.Widget.SmallThermometer;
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

        public SmallThermometerWgt()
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
        } //SmallThermometerWgt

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
            this.thermometerpanel = new System.Windows.Forms.Panel();
            this.thermometerpanel.SuspendLayout();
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
            this.chanthermometer.Location = new System.Drawing.Point(6, 24);
            this.chanthermometer.Name = "chanthermometer";
            this.chanthermometer.Pointer.ForeColor = System.Drawing.Color.Gold;
            this.chanthermometer.Size = new System.Drawing.Size(60, 136);
            this.chanthermometer.UpdateFrameRate = 50;
            this.chanthermometer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.thermometerpanel_MouseUp);
            this.chanthermometer.DoubleClick += new System.EventHandler(this.thermometerpanel_DoubleClick);
            this.chanthermometer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.thermometerpanel_MouseMove);
            this.chanthermometer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.thermometerpanel_MouseDown);
            this.chanthermometer.LoadingEnd();
            // 
            // thermometerpanel
            // 
            this.thermometerpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.thermometerpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thermometerpanel.Controls.Add(this.alarmLabel);
            this.thermometerpanel.Controls.Add(this.chanthermometer);
            this.thermometerpanel.Location = new System.Drawing.Point(0, 0);
            this.thermometerpanel.Name = "thermometerpanel";
            this.thermometerpanel.Size = new System.Drawing.Size(90, 180);
            this.thermometerpanel.TabIndex = 3;
            this.thermometerpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.thermometerpanel_MouseUp);
            this.thermometerpanel.DoubleClick += new System.EventHandler(this.thermometerpanel_DoubleClick);
            this.thermometerpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.thermometerpanel_MouseMove);
            this.thermometerpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.thermometerpanel_MouseDown);
            // 
            // SmallThermometerWgt
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.thermometerpanel);
            this.Name = "SmallThermometerWgt";
            this.Size = new System.Drawing.Size(90, 180);
            this.DoubleClick += new System.EventHandler(this.thermometerpanel_DoubleClick);
            this.thermometerpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }	
        #endregion

        public System.Windows.Forms.Label alarmLabel;
        public Iocomp.Instrumentation.Standard.Thermometer chanthermometer;
        public System.Windows.Forms.Panel thermometerpanel;
        private System.ComponentModel.IContainer components;

        private void thermometerpanel_MouseDown(object sender, MouseEventArgs e)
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

        private void thermometerpanel_MouseUp(object sender, MouseEventArgs e)
        {   // WIDGET moving allowed here
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
            if (name == "Navigator6000.WidgetConfigDlg") return;
            DragWidget = false;
        }

        private void thermometerpanel_MouseMove(object sender, MouseEventArgs e)
        {   // WIDGET moving allowed here
            if (this == null) return; // widget must be created to be moved
            object parent = this.Parent;
            if (parent == null) return; // Widget must be attached to a parent to be moved
            string name = parent.GetType().ToString();
            if (name == "Navigator6000.WidgetConfigDlg") return;

            // thermometerpanel - widget moving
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

        private void thermometerpanel_DoubleClick(object sender, EventArgs e)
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
                WidgetConfigDialog.WidgetType = (int)WidgetConfigDlg.Widget.SmallThermometer;
                DialogResult dlgRes = WidgetConfigDialog.ShowDialog();
                if (dlgRes == DialogResult.OK)
                { // retrieve information from dialog
                    SmallThermometerWgt thermoWidget = WidgetConfigDialog.m_smallthermoWidget;
                    SmallThermometerWgt.Thermometer_struct Thermometer_S_tmpStruct = thermoWidget.Thermometer_S;
                    Iocomp.Instrumentation.Standard.Thermometer chanThermometer = thermoWidget.chanthermometer;

                    // Copy properties of configuration dialog - which are user configured - to channel dialog
                    chanthermometer.ScaleRange.Min = chanThermometer.ScaleRange.Min;
                    chanthermometer.ScaleRange.Span = chanThermometer.ScaleRange.Span;
                    chanthermometer.ScaleDisplay.TickMajor.Color = chanThermometer.ScaleDisplay.TickMajor.Color;
                    chanthermometer.ScaleDisplay.TickMajor.ForeColor = chanThermometer.ScaleDisplay.TickMajor.ForeColor;
                    chanthermometer.ScaleDisplay.TickMinor.Color = chanThermometer.ScaleDisplay.TickMinor.Color;
                    chanthermometer.Pointer.ForeColor = chanThermometer.Pointer.ForeColor;
                    chanthermometer.Font = chanThermometer.Font;

                    // Copy NEW properties into SmallThermometerWgt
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
                            thermometerpanel.Controls.Remove(Labels[i]);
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
                            thermometerpanel.Controls.Add(Labels[i]);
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
	} //SmallThermometerWgt
}
