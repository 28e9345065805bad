using System;
using System.Drawing;
using System.Windows.Forms;

namespace Navigator6000
{
	/// <summary>
	/// Small numeric readout (Iocomp DisplayDouble) for dashboard use; drag and double-click behave
	/// as in SmallDisplayDoubleWidget.
	/// </summary>
	public class SmallDisplayDoubleWidget : UserControl
	{
        public const int SmallDisplayDoubleWidgetconfig = (int)WidgetConfigDlg.Widget.SmallDisplayDouble;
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
 
        public SmallDisplayDoubleWidget()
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
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.displayDoubleCtl = new Iocomp.Instrumentation.Standard.DisplayDouble();
            this.overrangeLabel = new System.Windows.Forms.Label();
            this.alarmLabel = new System.Windows.Forms.Label();
            this.panelDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDisplay
            // 
            this.panelDisplay.BackColor = System.Drawing.SystemColors.GrayText;
            this.panelDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDisplay.Controls.Add(this.displayDoubleCtl);
            this.panelDisplay.Controls.Add(this.overrangeLabel);
            this.panelDisplay.Controls.Add(this.alarmLabel);
            this.panelDisplay.Location = new System.Drawing.Point(0, 0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(150, 76);
            this.panelDisplay.TabIndex = 0;
            this.panelDisplay.DoubleClick += new System.EventHandler(this.panelDisplay_DoubleClick);
            this.panelDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseDown);
            this.panelDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseMove);
            this.panelDisplay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseUp);
            // 
            // displayDoubleCtl
            // 
            this.displayDoubleCtl.BackColor = System.Drawing.Color.Black;
            this.displayDoubleCtl.ForeColor = System.Drawing.Color.Lime;
            this.displayDoubleCtl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayDoubleCtl.Location = new System.Drawing.Point(0, 18);
            this.displayDoubleCtl.Name = "displayDoubleCtl";
            this.displayDoubleCtl.Size = new System.Drawing.Size(149, 36);
            this.displayDoubleCtl.DoubleClick += new System.EventHandler(this.panelDisplay_DoubleClick);
            this.displayDoubleCtl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseDown);
            this.displayDoubleCtl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseUp);
            this.displayDoubleCtl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseMove);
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
            // SmallDisplayDoubleWidget
            // 
            this.Controls.Add(this.panelDisplay);
            this.Name = "SmallDisplayDoubleWidget";
            this.Size = new System.Drawing.Size(150, 76);
            this.panelDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

        public System.Windows.Forms.Label alarmLabel;
        public System.Windows.Forms.Label overrangeLabel;
        public Iocomp.Instrumentation.Standard.DisplayDouble displayDoubleCtl;
        public System.Windows.Forms.Panel panelDisplay;
        private System.ComponentModel.Container components;

        private void panelDisplay_DoubleClick(object sender, EventArgs e)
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
                WidgetConfigDialog.WidgetType = (int)WidgetConfigDlg.Widget.SmallDisplayDouble;
                DialogResult dlgRes = WidgetConfigDialog.ShowDialog();
                if (dlgRes == DialogResult.OK)
                {
                    SmallDisplayDoubleWidget doubleWidget = WidgetConfigDialog.m_smalldoubleWidget;
                    SmallDisplayDoubleWidget.Digital_Struct Digital_S_tmpStruct = doubleWidget.Digital_S;
                    Iocomp.Instrumentation.Standard.DisplayDouble chanDisplay = doubleWidget.displayDoubleCtl;

                    // Copy properties of configuration dialog - which are user configured - to channel dialog
                    displayDoubleCtl.BackColor = chanDisplay.BackColor;
                    displayDoubleCtl.Border.Color = chanDisplay.Border.Color;
                    displayDoubleCtl.ForeColor = chanDisplay.ForeColor;
                    displayDoubleCtl.Font = chanDisplay.Font;
                    
                    // Copy NEW properties into SmallDisplayDoubleWidget
                    Digital_S.id = Digital_S_tmpStruct.id;
                    Digital_S.name = Digital_S_tmpStruct.name;
                    Digital_S.useInternalAlarm = Digital_S_tmpStruct.useInternalAlarm;
                    Digital_S.HAlarmSP = Digital_S_tmpStruct.HAlarmSP;
                    Digital_S.LAlarmSP = Digital_S_tmpStruct.LAlarmSP;
                    Digital_S.overangeMsg = Digital_S_tmpStruct.overangeMsg;
                    overrangeLabel.BackColor = doubleWidget.overrangeLabel.BackColor;
                    overrangeLabel.ForeColor = doubleWidget.overrangeLabel.ForeColor;
                    overrangeLabel.Font = doubleWidget.overrangeLabel.Font;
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
                            panelDisplay.Controls.Remove(Labels[i]);
                            Labels[i].Dispose();
                            Labels[i] = null;
                        }
                    }
                    for (i = 0; i < doubleWidget.Labels.Length; i++)
                    {
                        if (doubleWidget.Labels[i] != null)
                        {
                            if (Labels[i] == null) Labels[i] = new labelControl();
                            Labels[i].m_Index = doubleWidget.Labels[i].m_Index;
                            Labels[i].m_Id = doubleWidget.Labels[i].m_Id;
                            Labels[i].m_Name = doubleWidget.Labels[i].m_Name;
                            Labels[i].m_Precision = doubleWidget.Labels[i].m_Precision;
                            Labels[i].overangeMsg = doubleWidget.Labels[i].overangeMsg;
                            Labels[i].Location = doubleWidget.Labels[i].Location;
                            Labels[i].label.Font = doubleWidget.Labels[i].label.Font;
                            Labels[i].label.Text = doubleWidget.Labels[i].label.Text;
                            Labels[i].label.ForeColor = doubleWidget.Labels[i].label.ForeColor;
                            Labels[i].Size = doubleWidget.Labels[i].Size;
                            panelDisplay.Controls.Add(Labels[i]);
                            if (Labels[i].m_Id == "") Labels[i].label.Text = doubleWidget.Labels[i].label.Text;
                        }
                    }

                    IsActivated = doubleWidget.IsActivated;
                    IsDeleted = doubleWidget.IsDeleted;
                    AutoPrecision = doubleWidget.AutoPrecision;
                    displayDoubleCtl.TextFormatting.Precision = doubleWidget.displayDoubleCtl.TextFormatting.Precision;
                }
                else if (dlgRes == DialogResult.Abort)
                {   // deletion - must free memory resources used
                  // We delete it : Dispose of all the widget's controls
                    IsDeleted = true;
                    for (i = 0; i < this.Controls.Count; i++) this.Controls[i].Dispose();
                    base.Dispose();
                    // DO NOT dispose of the display widget itself otherwise DragWidget might fail !
                    // The call above does not dispose of display widget but frees the memory occupied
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

        private void panelDisplay_MouseDown(object sender, MouseEventArgs e)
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

        private void panelDisplay_MouseUp(object sender, MouseEventArgs e)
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

        private void panelDisplay_MouseMove(object sender, MouseEventArgs e)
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
}
