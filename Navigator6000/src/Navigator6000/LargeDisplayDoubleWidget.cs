/*
 * Large numeric readout widget that keeps its settings in Digital_S and up to ten labelControl
 * labels on panelDisplay. Mouse down, move and up on the panel or the readout drag the whole
 * widget inside its parent, except while it sits in WidgetConfigDlg, where only the alarm label
 * can be dragged. A double click opens WidgetConfigDlg on this widget, then copies the edited
 * settings back on OK or disposes the widget on Abort. The drag handlers share state fields, so a
 * MouseDown must come before the moves it governs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000
{
	/// <summary>
	/// Large numeric readout (Iocomp DisplayDouble) with optional alarm and over-range labels; drag
	/// and double-click behave as in LargeDisplayDoubleWidget.
	/// </summary>
	public class LargeDisplayDoubleWidget : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The widget type code, the same number WidgetConfigDlg.Widget.LargeDisplayDouble has as
		/// an int.
		/// </summary>
		public const int LargeDisplayDoubleWidgetconfig = (int)WidgetConfigDlg.Widget.LargeDisplayDouble;
		#region Properties
		
		/// <summary>
		/// Settings of the readout that the double click copies field by field from the dialog's
		/// widget on OK.
		/// </summary>
		public struct Digital_Struct
		{
			public string name;
			public string id;
			public bool useInternalAlarm;
			public double HAlarmSP;
			public double LAlarmSP;
			public string overangeMsg;
		}
		/// <summary>
		/// A struct field, so writes such as Digital_S.id = ... change this widget in place, while
		/// reading it into a local gives a separate copy.
		/// </summary>
		public Digital_Struct Digital_S;

		public bool IsActivated;
		public bool IsDeleted;
		public TreeView m_serverTV;
		public string m_clientused = "";
		public string m_apppath;

		/// <summary>
		/// Label slots by index; a null slot means no label there, and the double click copies the
		/// dialog's labels into the same indexes.
		/// </summary>
		public labelControl [] Labels;
		public bool AutoPrecision;

		#endregion

		public int m_LanguageSelected;

		/// <summary>
		/// True from a MouseDown on the panel or readout until the MouseUp; only then does
		/// MouseMove shift the widget.
		/// </summary>
		private bool DragWidget;
		/// <summary>
		/// Despite the name, this holds the grab point from MouseDown, in the coordinates of the
		/// control that was pressed.
		/// </summary>
		private int WidgetMouseUp_X;
		private int WidgetMouseUp_Y;

		/// <summary>
		/// The same drag state for alarmLabel, used only while the parent is WidgetConfigDlg.
		/// </summary>
		private bool DragAlarmLabel;
		private int AlarmLabelMouseUp_X;
		private int AlarmLabelMouseUp_Y;

		public System.Windows.Forms.Panel panelDisplay;
		public Iocomp.Instrumentation.Standard.DisplayDouble displayDoubleCtl;
		public System.Windows.Forms.Label overrangeLabel;
		public System.Windows.Forms.Label alarmLabel;
		
		private System.ComponentModel.Container components = null;

		public LargeDisplayDoubleWidget()
		{
			// This call is required by the Windows.Forms Designer.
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
			// Ten empty slots; labels are only added by copying them from the dialog.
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
			this.panelDisplay.Controls.Add(this.displayDoubleCtl);
			this.panelDisplay.Controls.Add(this.overrangeLabel);
			this.panelDisplay.Controls.Add(this.alarmLabel);
			this.panelDisplay.Location = new System.Drawing.Point(0, 0);
			this.panelDisplay.Name = "panelDisplay";
			this.panelDisplay.Size = new System.Drawing.Size(224, 116);
			this.panelDisplay.TabIndex = 6;
			this.panelDisplay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseUp);
			this.panelDisplay.DoubleClick += new System.EventHandler(this.panelDisplay_DoubleClick);
			this.panelDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseMove);
			this.panelDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseDown);
			// 
			// displayDoubleCtl
			// 
			this.displayDoubleCtl.BackColor = System.Drawing.Color.Black;
			this.displayDoubleCtl.ForeColor = System.Drawing.Color.Lime;
			this.displayDoubleCtl.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.displayDoubleCtl.Location = new System.Drawing.Point(1, 24);
			this.displayDoubleCtl.Name = "displayDoubleCtl";
			this.displayDoubleCtl.Size = new System.Drawing.Size(222, 49);
			this.displayDoubleCtl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseUp);
			this.displayDoubleCtl.DoubleClick += new System.EventHandler(this.panelDisplay_DoubleClick);
			this.displayDoubleCtl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseMove);
			this.displayDoubleCtl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDisplay_MouseDown);
			// 
			// overrangeLabel
			// 
			this.overrangeLabel.BackColor = System.Drawing.Color.Black;
			this.overrangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.overrangeLabel.ForeColor = System.Drawing.Color.Lime;
			this.overrangeLabel.Location = new System.Drawing.Point(2, 26);
			this.overrangeLabel.Name = "overrangeLabel";
			this.overrangeLabel.Size = new System.Drawing.Size(221, 47);
			this.overrangeLabel.TabIndex = 3;
			this.overrangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// alarmLabel
			// 
			this.alarmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alarmLabel.ForeColor = System.Drawing.Color.Red;
			this.alarmLabel.Location = new System.Drawing.Point(1, 2);
			this.alarmLabel.Name = "alarmLabel";
			this.alarmLabel.Size = new System.Drawing.Size(48, 16);
			this.alarmLabel.TabIndex = 1;
			this.alarmLabel.Text = "Alarm";
			this.alarmLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseUp);
			this.alarmLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseMove);
			this.alarmLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.alarmLabel_MouseDown);
			// 
			// LargeDisplayDoubleWidget
			// 
			this.Controls.Add(this.panelDisplay);
			this.Name = "LargeDisplayDoubleWidget";
			this.Size = new System.Drawing.Size(224, 116);
			this.panelDisplay.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void panelDisplay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			// The parent type is compared by its full name; inside the dialog the widget is a
			// preview and must not move.
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			DragWidget = true;
			WidgetMouseUp_X = e.X;
			WidgetMouseUp_Y = e.Y;
		}

		private void panelDisplay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			DragWidget = false;
		}

		private void panelDisplay_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			if (DragWidget)
			{
				// Example: grab at X 10 with Left at 100, mouse now at X 14 gives newX 104, a 4
				// pixel shift. Since e.X is relative to the moved control, the grab point stays
				// under the cursor.
				int newX = (e.X + this.Left) - WidgetMouseUp_X;
				int newY = (e.Y + this.Top) - WidgetMouseUp_Y;
				this.Left = newX;
				this.Top = newY;
			}
		}

		/// <summary>
		/// Opens WidgetConfigDlg on this widget. OK copies the settings back from the dialog's
		/// m_doubleWidget, and Abort deletes this widget. Nothing happens inside the dialog itself
		/// or on the "realtimeviewtoppanel" panel. Any exception, including one from a missing
		/// Parent, is swallowed.
		/// </summary>
		private void panelDisplay_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Control parent = this.Parent;
				string parentType = parent.GetType().ToString();
				if (parentType == "Navigator6000.WidgetConfigDlg") return; 
				// Widgets on the real-time top panel open no dialog.
				if ((parentType == "System.Windows.Forms.Panel") && (((Panel)parent).Name == "realtimeviewtoppanel")) return;
				WidgetConfigDlg newWidget = new WidgetConfigDlg(this);
				newWidget.m_clientused = this.m_clientused;
				newWidget.WidgetType = (int)WidgetConfigDlg.Widget.LargeDisplayDouble;
				DialogResult result = newWidget.ShowDialog();
				if (result == System.Windows.Forms.DialogResult.OK)
				{
					// The dialog's own widget holds the edited settings; this widget stays
					// unchanged until OK.
					LargeDisplayDoubleWidget selectedDoubleWidget = newWidget.m_doubleWidget;
					// A copy of the struct, read only as a source here.
					LargeDisplayDoubleWidget.Digital_Struct selectedDigital = selectedDoubleWidget.Digital_S;
					Iocomp.Instrumentation.Standard.DisplayDouble selectedDisplay = selectedDoubleWidget.displayDoubleCtl;
					// Store display config
					this.displayDoubleCtl.BackColor = selectedDisplay.BackColor;
					this.displayDoubleCtl.Border.Color = selectedDisplay.Border.Color;
					this.displayDoubleCtl.ForeColor = selectedDisplay.ForeColor;
					this.displayDoubleCtl.Font = selectedDisplay.Font;
					// Store general digital control stats
					this.Digital_S.id = selectedDigital.id;
					this.Digital_S.name = selectedDigital.name;
					this.Digital_S.useInternalAlarm = selectedDigital.useInternalAlarm;
					this.Digital_S.HAlarmSP = selectedDigital.HAlarmSP;
					this.Digital_S.LAlarmSP = selectedDigital.LAlarmSP;
					// Store alarm label config
					this.Digital_S.overangeMsg = selectedDigital.overangeMsg;
					this.overrangeLabel.BackColor = selectedDoubleWidget.overrangeLabel.BackColor;
					this.overrangeLabel.ForeColor = selectedDoubleWidget.overrangeLabel.ForeColor;
					this.overrangeLabel.Font = selectedDoubleWidget.overrangeLabel.Font;
									
					// Remove current labels
					for (int ii=0; ii<this.Labels.Length; ii++)
					{
						if (this.Labels[ii] != null)
						{
							this.Labels[ii].m_Index = -1;
							this.Labels[ii].m_Name = "";
							this.Labels[ii].m_Id = "";
							this.Labels[ii].m_Precision = 0;
							this.Labels[ii].overangeMsg = "OverRange";
							this.panelDisplay.Controls.Remove(this.Labels[ii]);
							this.Labels[ii].Dispose();
							this.Labels[ii] = null;
						}
					}
					
					// Create new Labels
					for (int ii=0; ii<selectedDoubleWidget.Labels.Length; ii++)
					{
						if (selectedDoubleWidget.Labels[ii] != null)
						{
							// After the clearing loop the slot is null, so a new labelControl is
							// made for each label the dialog has.
							if (this.Labels[ii] == null) this.Labels[ii] = new labelControl();
							this.Labels[ii].m_Index = selectedDoubleWidget.Labels[ii].m_Index;
							this.Labels[ii].m_Id = selectedDoubleWidget.Labels[ii].m_Id;
							this.Labels[ii].m_Name = selectedDoubleWidget.Labels[ii].m_Name;
							this.Labels[ii].m_Precision = selectedDoubleWidget.Labels[ii].m_Precision;
							this.Labels[ii].overangeMsg = selectedDoubleWidget.Labels[ii].overangeMsg;
							this.Labels[ii].Location = selectedDoubleWidget.Labels[ii].Location;
							this.Labels[ii].label.Font = selectedDoubleWidget.Labels[ii].label.Font;
							this.Labels[ii].label.Text = selectedDoubleWidget.Labels[ii].label.Text;
							this.Labels[ii].label.ForeColor = selectedDoubleWidget.Labels[ii].label.ForeColor;
							this.Labels[ii].Size = selectedDoubleWidget.Labels[ii].Size;
							// Labels become children of panelDisplay, so they are drawn over the
							// readout at the copied Location.
							this.panelDisplay.Controls.Add(this.Labels[ii]);
							if (this.Labels[ii].m_Id == "") this.Labels[ii].label.Text = selectedDoubleWidget.Labels[ii].label.Text;
						}
					}
					this.IsActivated = selectedDoubleWidget.IsActivated;
					this.IsDeleted = selectedDoubleWidget.IsDeleted;
					this.AutoPrecision = selectedDoubleWidget.AutoPrecision;
					// Precision is copied along with AutoPrecision, so a fixed precision chosen in
					// the dialog carries over.
					this.displayDoubleCtl.TextFormatting.Precision = selectedDoubleWidget.displayDoubleCtl.TextFormatting.Precision;
				}
				else if (result == System.Windows.Forms.DialogResult.Abort)
				{
					// Marked deleted before the child controls and the widget itself are disposed.
					this.IsDeleted = true;
					for (int ii = 0; ii < this.Controls.Count; ii++)
						this.Controls[ii].Dispose();
					this.Dispose();
				}
				// The dialog and its preview widget are disposed whichever button closed it.
				newWidget.Dispose();
				GC.Collect();
			}
			catch {}
		}

		private void alarmLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			// The inverse of the widget drag check: the alarm label moves only inside
			// WidgetConfigDlg.
			if (parentType != "Navigator6000.WidgetConfigDlg") return;
			DragAlarmLabel = false;
		}

		private void alarmLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType != "Navigator6000.WidgetConfigDlg") return;
			DragAlarmLabel = true;
			AlarmLabelMouseUp_X = e.X;
			AlarmLabelMouseUp_Y = e.Y;
		}

		private void alarmLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType != "Navigator6000.WidgetConfigDlg") return;
			if (DragAlarmLabel)
			{
				// The same grab-point sum as the widget drag, with alarmLabel's position inside
				// panelDisplay; grab at Y 3 with Top 2, mouse at Y 8 gives newY 7.
				int newX = (e.X + this.alarmLabel.Left) - AlarmLabelMouseUp_X;
				int newY = (e.Y + this.alarmLabel.Top) - AlarmLabelMouseUp_Y;
				this.alarmLabel.Left = newX;
				this.alarmLabel.Top = newY;
			}
		}

	}	
}
