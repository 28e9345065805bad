/*
 * A user control that shows one value on a six-digit seven-segment display inside a gray panel,
 * with an overrange label placed over almost the same area and a small red alarm label above it.
 * Its settings live in Digital_S, a few flags and up to ten extra labelControl slots. Pressing and
 * moving the mouse on the panel or the display drags the whole widget within its parent, except
 * when the parent is WidgetConfigDlg. The alarm label works the other way round and can be dragged
 * only inside that dialog. A double-click opens WidgetConfigDlg on this widget: OK copies the
 * edited widget's settings back, and Abort marks this widget deleted and disposes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000
{
	public class LargeDigitalWidget : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Same value that panelDigital_DoubleClick passes to the dialog as WidgetType.
		/// </summary>
		public const int DigitalWidgetConfig = (int)WidgetConfigDlg.Widget.LargeDigital;
		#region Properties
		
		/// <summary>
		/// A value type, so reading Digital_S into a local gives a copy, while assigning to
		/// this.Digital_S fields changes the stored settings directly.
		/// </summary>
		public struct Digital_Struct
		{
			public string name;
			public string id;
			public bool useInternalAlarm;
			public double HAlarmSP;
			public double LAlarmSP;
			/// <summary>
			/// Defaults to "OverRange" in the constructor, and the same text is written back into
			/// each label slot when it is cleared.
			/// </summary>
			public string overangeMsg;
		}
		public Digital_Struct Digital_S;

		public bool IsActivated;
		/// <summary>
		/// Set to true when the configuration dialog returns Abort, just before the widget disposes
		/// itself.
		/// </summary>
		public bool IsDeleted;
		public TreeView m_serverTV;
		public string m_clientused = "";
		public string m_apppath;

		/// <summary>
		/// Fixed ten slots, where null means empty; a slot here always takes its contents from the
		/// slot with the same index in the edited widget.
		/// </summary>
		public labelControl [] Labels;
		public bool AutoPrecision;

		#endregion

		public int m_LanguageSelected;

		/// <summary>
		/// The X/Y pair holds the pointer position, relative to the pressed control, at mouse-down.
		/// Each move keeps that offset, so the widget moves with the pointer.
		/// </summary>
		private bool DragWidget;
		private int WidgetMouseUp_X;
		private int WidgetMouseUp_Y;

		/// <summary>
		/// Drag state for the alarm label, kept apart from the widget drag so the two never mix.
		/// </summary>
		private bool DragAlarmLabel;
		private int AlarmLabelMouseUp_X;
		private int AlarmLabelMouseUp_Y;

		public System.Windows.Forms.Panel panelDigital;
		public Iocomp.Instrumentation.Standard.SevenSegmentAnalog digitalAnalogWgt;
		public System.Windows.Forms.Label overrangeLabel;
		public System.Windows.Forms.Label alarmLabel;
		
		private System.ComponentModel.Container components = null;

		public LargeDigitalWidget()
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
			// All ten slots start null, and the double-click handler fills them from the dialog's
			// copy.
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
			this.panelDigital = new System.Windows.Forms.Panel();
			this.digitalAnalogWgt = new Iocomp.Instrumentation.Standard.SevenSegmentAnalog();
			this.overrangeLabel = new System.Windows.Forms.Label();
			this.alarmLabel = new System.Windows.Forms.Label();
			this.panelDigital.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDigital
			// 
			this.panelDigital.BackColor = System.Drawing.SystemColors.GrayText;
			this.panelDigital.Controls.Add(this.digitalAnalogWgt);
			this.panelDigital.Controls.Add(this.overrangeLabel);
			this.panelDigital.Controls.Add(this.alarmLabel);
			this.panelDigital.Location = new System.Drawing.Point(0, 0);
			this.panelDigital.Name = "panelDigital";
			this.panelDigital.Size = new System.Drawing.Size(224, 116);
			this.panelDigital.TabIndex = 6;
			this.panelDigital.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDigital_MouseUp);
			this.panelDigital.DoubleClick += new System.EventHandler(this.panelDigital_DoubleClick);
			this.panelDigital.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDigital_MouseMove);
			this.panelDigital.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDigital_MouseDown);
			// 
			// digitalAnalogWgt
			// 
			this.digitalAnalogWgt.LoadingBegin(); 
			this.digitalAnalogWgt.BackColor = System.Drawing.SystemColors.GrayText;
			this.digitalAnalogWgt.DigitCount = 6;
			this.digitalAnalogWgt.Location = new System.Drawing.Point(1, 24);
			this.digitalAnalogWgt.Name = "digitalAnalogWgt";
			this.digitalAnalogWgt.Segment.Separation = 2;
			this.digitalAnalogWgt.Segment.ShowOffSegments = false;
			this.digitalAnalogWgt.Segment.Size = 2;
			this.digitalAnalogWgt.Size = new System.Drawing.Size(222, 49);
			this.digitalAnalogWgt.SnapShotTransparent = true;
			this.digitalAnalogWgt.UpdateFrameRate = 50;
			this.digitalAnalogWgt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDigital_MouseUp);
			this.digitalAnalogWgt.DoubleClick += new System.EventHandler(this.panelDigital_DoubleClick);
			this.digitalAnalogWgt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDigital_MouseMove);
			this.digitalAnalogWgt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDigital_MouseDown);
			this.digitalAnalogWgt.LoadingEnd(); 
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
			// LargeDigitalWidget
			// 
			this.Controls.Add(this.panelDigital);
			this.Name = "LargeDigitalWidget";
			this.Size = new System.Drawing.Size(224, 116);
			this.panelDigital.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void panelDigital_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			// A widget with no parent has nothing to be positioned in, so no drag starts.
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			// The parent check compares full type names as strings. Inside WidgetConfigDlg the
			// widget stays fixed.
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			DragWidget = true;
			WidgetMouseUp_X = e.X;
			WidgetMouseUp_Y = e.Y;
		}

		private void panelDigital_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			// Releasing the button ends the drag, and later moves leave the widget where it is.
			DragWidget = false;
		}

		private void panelDigital_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			if (DragWidget)
			{
				// Example: mouse-down at e.X=10 and later a move with e.X=30 while Left=100 gives
				// newX=120, so the widget shifts 20 pixels and the pointer stays 10 pixels into
				// it.
				int newX = (e.X + this.Left) - WidgetMouseUp_X;
				int newY = (e.Y + this.Top) - WidgetMouseUp_Y;
				this.Left = newX;
				this.Top = newY;
			}
		}

		private void panelDigital_DoubleClick(object sender, System.EventArgs e)
		{
			// Every failure here is swallowed, including a null parent at the type lookup.
			try
			{
				Control parent = this.Parent;
				string parentType = parent.GetType().ToString();
				if (parentType == "Navigator6000.WidgetConfigDlg") return; 
				// The widget opens no dialog when it sits on the panel named
				// "realtimeviewtoppanel".
				if ((parentType == "System.Windows.Forms.Panel") && (((Panel)parent).Name == "realtimeviewtoppanel")) return;
				// The dialog is built from this widget, and the edited result is read back from
				// its m_digitalWidget.
				WidgetConfigDlg newWidget = new WidgetConfigDlg(this);
				newWidget.m_clientused = this.m_clientused;
				newWidget.WidgetType = (int)WidgetConfigDlg.Widget.LargeDigital;
				DialogResult result = newWidget.ShowDialog();
				if (result == System.Windows.Forms.DialogResult.OK)
				{
					LargeDigitalWidget selectedDigitalWidget = newWidget.m_digitalWidget;
					// A copy of the struct, used only as the source for the field-by-field
					// assignments below.
					LargeDigitalWidget.Digital_Struct selectedDigital = selectedDigitalWidget.Digital_S;
					Iocomp.Instrumentation.Standard.SevenSegmentAnalog selectedAnalogWgt = selectedDigitalWidget.digitalAnalogWgt;
					// Store analog/digital config
					this.digitalAnalogWgt.Outline.Color = selectedAnalogWgt.Outline.Color;
					this.digitalAnalogWgt.Border.Color = selectedAnalogWgt.Border.Color;
					this.digitalAnalogWgt.Segment.ColorOn = selectedAnalogWgt.Segment.ColorOn;
					// Store general digital control stats
					this.Digital_S.id = selectedDigital.id;
					this.Digital_S.name = selectedDigital.name;
					this.Digital_S.useInternalAlarm = selectedDigital.useInternalAlarm;
					this.Digital_S.HAlarmSP = selectedDigital.HAlarmSP;
					this.Digital_S.LAlarmSP = selectedDigital.LAlarmSP;
					// Store alarm label config
					this.Digital_S.overangeMsg = selectedDigital.overangeMsg;
					this.overrangeLabel.BackColor = selectedDigitalWidget.overrangeLabel.BackColor;
					this.overrangeLabel.ForeColor = selectedDigitalWidget.overrangeLabel.ForeColor;
									
					// Remove current labels
					for (int ii=0; ii<this.Labels.Length; ii++)
					{
						// Each occupied slot is reset, removed from the panel, disposed and set to
						// null, so every slot is empty before the copy loop runs.
						if (this.Labels[ii] != null)
						{
							this.Labels[ii].m_Index = -1;
							this.Labels[ii].m_Name = "";
							this.Labels[ii].m_Id = "";
							this.Labels[ii].m_Precision = 0;
							this.Labels[ii].overangeMsg = "OverRange";
							this.panelDigital.Controls.Remove(this.Labels[ii]);
							this.Labels[ii].Dispose();
							this.Labels[ii] = null;
						}
					}
					
					// Create new Labels
					for (int ii=0; ii<selectedDigitalWidget.Labels.Length; ii++)
					{
						if (selectedDigitalWidget.Labels[ii] != null)
						{
							// The slots are all null after the loop above, so a new labelControl
							// is made for each slot that is filled in the edited widget.
							if (this.Labels[ii] == null) this.Labels[ii] = new labelControl();
							this.Labels[ii].m_Index = selectedDigitalWidget.Labels[ii].m_Index;
							this.Labels[ii].m_Id = selectedDigitalWidget.Labels[ii].m_Id;
							this.Labels[ii].m_Name = selectedDigitalWidget.Labels[ii].m_Name;
							this.Labels[ii].m_Precision = selectedDigitalWidget.Labels[ii].m_Precision;
							this.Labels[ii].overangeMsg = selectedDigitalWidget.Labels[ii].overangeMsg;
							this.Labels[ii].Location = selectedDigitalWidget.Labels[ii].Location;
							this.Labels[ii].label.Font = selectedDigitalWidget.Labels[ii].label.Font;
							this.Labels[ii].label.Text = selectedDigitalWidget.Labels[ii].label.Text;
							this.Labels[ii].label.ForeColor = selectedDigitalWidget.Labels[ii].label.ForeColor;
							this.Labels[ii].Size = selectedDigitalWidget.Labels[ii].Size;
							this.panelDigital.Controls.Add(this.Labels[ii]);
							if (this.Labels[ii].m_Id == "") this.Labels[ii].label.Text = selectedDigitalWidget.Labels[ii].label.Text;
						}
					}
					// Flags and precision are copied last, after the labels are rebuilt.
					this.IsActivated = selectedDigitalWidget.IsActivated;
					this.IsDeleted = selectedDigitalWidget.IsDeleted;
					this.AutoPrecision = selectedDigitalWidget.AutoPrecision;
					this.digitalAnalogWgt.Precision = selectedDigitalWidget.digitalAnalogWgt.Precision;
				}
				else if (result == System.Windows.Forms.DialogResult.Abort)
				{
					// Abort deletes the widget: the flag is set first, then the child controls and
					// the widget itself are disposed.
					this.IsDeleted = true;
					for (int ii = 0; ii < this.Controls.Count; ii++)
						this.Controls[ii].Dispose();
					this.Dispose();
				}
				newWidget.Dispose();
				// Forces a collection once the dialog and any replaced labels have been disposed.
				GC.Collect();
			}
			catch {}
		}

		private void alarmLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			// Unlike the panel handlers, the alarm label only moves while its parent is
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
				// Uses the same offset arithmetic as the widget drag, but moves the label inside
				// the panel rather than the whole widget.
				int newX = (e.X + this.alarmLabel.Left) - AlarmLabelMouseUp_X;
				int newY = (e.Y + this.alarmLabel.Top) - AlarmLabelMouseUp_Y;
				this.alarmLabel.Left = newX;
				this.alarmLabel.Top = newY;
			}
		}

	}	
}
