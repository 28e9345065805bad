/*
 * Draws a linear gauge inside a bordered panel and lets the user drag and reconfigure it. The
 * panel and the gauge route their mouse events to the same handlers, so pressing, moving and
 * releasing on either one moves the whole control. Double-click opens WidgetConfigDlg on this
 * widget. On OK it copies the scale, pointer, colour bands, Bar_S settings and up to ten labels
 * back from the dialog's widget; on Abort it disposes itself. Dragging and double-click are both
 * skipped while the widget sits inside the config dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000
{
	/// <summary>
	/// Large linear gauge with three colour bands and a pointer; drag and double-click behave as in
	/// SmallBarWidget.
	/// </summary>
	public class LargeBarWiget : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The widget type as the integer the config dialog uses, the same value set as WidgetType
		/// on double-click.
		/// </summary>
		public const int BarWidgetConfig = (int)WidgetConfigDlg.Widget.LargeBar;
		/// <summary>
		/// Ten fixed slots; null means empty.
		/// </summary>
		public labelControl[] Labels;
		
		#region Properties

		/// <summary>
		/// Data-source settings, copied field by field on OK; ids and names come in pairs for the
		/// main item and its min and max items.
		/// </summary>
		public struct Bar_struct
		{
			public bool useOPCItem;
			public string name;
			public string id;
			public string minName;
			public string minId;
			public string maxName;
			public string maxId;
			public bool useInternalAlarm;
		}
		public Bar_struct Bar_S;
		public TreeView m_serverTV;
		/// <summary>
		/// Passed on to each config dialog this widget opens; starts empty.
		/// </summary>
		public string m_clientused = "";
		public string m_apppath;

		#endregion

		public int m_LanguageSelected;

		/// <summary>
		/// Drag state: set on mouse down and cleared on mouse up; the two ints hold the grab point.
		/// </summary>
		private bool DragWidget;
		private int WidgetMouseUp_X;
		private int WidgetMouseUp_Y;

		public bool IsActivated;
		public bool IsDeleted;

		public Panel panelBar;
		public Iocomp.Instrumentation.Standard.GaugeLinear gaugeLinear;
		
		private System.ComponentModel.Container components = null;

		public LargeBarWiget()
		{
			InitializeComponent();
			// Slots stay null until a double-click OK fills them.
			Labels = new labelControl[10];
			m_serverTV = null;
			m_apppath = "";
			m_LanguageSelected = 0;
			Bar_S = new Bar_struct();
			Bar_S.useOPCItem = false;
			Bar_S.id = "";
			Bar_S.name = "";
			Bar_S.maxId = "";
			Bar_S.maxName = "";
			Bar_S.minId = "";
			Bar_S.minName = "";
			Bar_S.useInternalAlarm = false;
			IsActivated = false;
			IsDeleted = false;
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
			Iocomp.Classes.ColorSection colorSection1 = new Iocomp.Classes.ColorSection();
			Iocomp.Classes.ColorSection colorSection2 = new Iocomp.Classes.ColorSection();
			Iocomp.Classes.ColorSection colorSection3 = new Iocomp.Classes.ColorSection();
			Iocomp.Classes.PointerGaugeLinear pointerGaugeLinear1 = new Iocomp.Classes.PointerGaugeLinear();
			this.panelBar = new System.Windows.Forms.Panel();
			this.gaugeLinear = new Iocomp.Instrumentation.Standard.GaugeLinear();
			this.panelBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBar
			// 
			this.panelBar.BackColor = System.Drawing.Color.LightGray;
			this.panelBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBar.Controls.Add(this.gaugeLinear);
			this.panelBar.Location = new System.Drawing.Point(0, 0);
			this.panelBar.Name = "panelBar";
			this.panelBar.Size = new System.Drawing.Size(133, 251);
			this.panelBar.TabIndex = 0;
			this.panelBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBar_MouseUp);
			this.panelBar.DoubleClick += new System.EventHandler(this.panelBar_DoubleClick);
			this.panelBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBar_MouseMove);
			this.panelBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBar_MouseDown);
			// 
			// gaugeLinear
			// 
			this.gaugeLinear.LoadingBegin(); 
			colorSection1.Color = System.Drawing.Color.Lime;
			colorSection2.Color = System.Drawing.Color.Yellow;
			colorSection2.Start = 50;
			colorSection2.Stop = 75;
			colorSection3.Start = 75;
			colorSection3.Stop = 100;
			this.gaugeLinear.ColorSections.Add(colorSection1);
			this.gaugeLinear.ColorSections.Add(colorSection2);
			this.gaugeLinear.ColorSections.Add(colorSection3);
			this.gaugeLinear.Location = new System.Drawing.Point(12, 30);
			this.gaugeLinear.Name = "gaugeLinear";
			pointerGaugeLinear1.Margin = 9;
			pointerGaugeLinear1.Size = 6;
			pointerGaugeLinear1.Style = Iocomp.Types.PointerStyleGauge.Barrel;
			this.gaugeLinear.Pointers.Add(pointerGaugeLinear1);
			this.gaugeLinear.ScaleDisplay.LineInnerVisible = true;
			this.gaugeLinear.Size = new System.Drawing.Size(72, 190);
			this.gaugeLinear.UpdateFrameRate = 50;
			this.gaugeLinear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBar_MouseUp);
			this.gaugeLinear.DoubleClick += new System.EventHandler(this.panelBar_DoubleClick);
			this.gaugeLinear.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBar_MouseMove);
			this.gaugeLinear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBar_MouseDown);
			this.gaugeLinear.LoadingEnd(); 
			// 
			// LargeBarWiget
			// 
			this.Controls.Add(this.panelBar);
			this.Name = "LargeBarWiget";
			this.Size = new System.Drawing.Size(133, 251);
			this.panelBar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// OK copies the scale, colours, bands, bar config and labels from the dialog's
		/// m_barWidget, and Abort deletes this widget. Nothing happens inside WidgetConfigDlg
		/// or on the "realtimeviewtoppanel" panel. Exceptions are swallowed.
		/// </summary>
		private void panelBar_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// A widget with no parent throws here, and the catch turns the double-click into a
				// no-op. Parents are matched by their type name as a string.
				Control parent = this.Parent;
				string parentType = parent.GetType().ToString();
				if (parentType == "Navigator6000.WidgetConfigDlg") return; 
				// On the panel named "realtimeviewtoppanel" only double-click is blocked; dragging
				// still works there.
				if ((parentType == "System.Windows.Forms.Panel") && (((Panel)parent).Name == "realtimeviewtoppanel")) return;
				// The dialog receives this widget, and the result is read back from its
				// m_barWidget.
				WidgetConfigDlg newWidget = new WidgetConfigDlg(this);
				newWidget.m_clientused = this.m_clientused;
				newWidget.WidgetType = (int)WidgetConfigDlg.Widget.LargeBar;
				DialogResult result = newWidget.ShowDialog();
				if (result == System.Windows.Forms.DialogResult.OK)
				{
					LargeBarWiget selectedBarWidget = newWidget.m_barWidget;
					LargeBarWiget.Bar_struct selectedBar = selectedBarWidget.Bar_S;
					Iocomp.Instrumentation.Standard.GaugeLinear selectedGauge = selectedBarWidget.gaugeLinear;
					// Store gauge config
					this.gaugeLinear.ScaleRange.Min = selectedGauge.ScaleRange.Min;
					this.gaugeLinear.ScaleRange.Span = selectedGauge.ScaleRange.Span;
					this.gaugeLinear.ScaleDisplay.TickMajor.Color = selectedGauge.ScaleDisplay.TickMajor.Color;
					this.gaugeLinear.ForeColor = selectedGauge.ForeColor;
					this.gaugeLinear.ScaleDisplay.TickMinor.Color = selectedGauge.ScaleDisplay.TickMinor.Color;
					// Index 0 must exist on both gauges; InitializeComponent adds exactly one
					// pointer.
					this.gaugeLinear.Pointers[0].Color = selectedGauge.Pointers[0].Color;
					this.gaugeLinear.Pointers[0].Value = selectedGauge.Pointers[0].Value;
					this.gaugeLinear.Font = selectedGauge.Font;
					// Indexes 0 to 2 match the three sections added in InitializeComponent. If
					// either gauge had fewer, the exception would be swallowed and the copy left
					// half done.
					this.gaugeLinear.ColorSections[0].Color = selectedBarWidget.gaugeLinear.ColorSections[0].Color;
					this.gaugeLinear.ColorSections[0].Start = selectedBarWidget.gaugeLinear.ColorSections[0].Start;
					this.gaugeLinear.ColorSections[0].Stop = selectedBarWidget.gaugeLinear.ColorSections[0].Stop;
					this.gaugeLinear.ColorSections[1].Color = selectedBarWidget.gaugeLinear.ColorSections[1].Color;
					this.gaugeLinear.ColorSections[1].Start = selectedBarWidget.gaugeLinear.ColorSections[1].Start;
					this.gaugeLinear.ColorSections[1].Stop = selectedBarWidget.gaugeLinear.ColorSections[1].Stop;
					this.gaugeLinear.ColorSections[2].Color = selectedBarWidget.gaugeLinear.ColorSections[2].Color;
					this.gaugeLinear.ColorSections[2].Start = selectedBarWidget.gaugeLinear.ColorSections[2].Start;
					this.gaugeLinear.ColorSections[2].Stop = selectedBarWidget.gaugeLinear.ColorSections[2].Stop;
					// Store bar config
					this.Bar_S.useOPCItem = selectedBar.useOPCItem;
					this.Bar_S.id = selectedBar.id;
					this.Bar_S.name = selectedBar.name;
					this.Bar_S.minId = selectedBar.minId;
					this.Bar_S.minName = selectedBar.minName;
					this.Bar_S.maxId = selectedBar.maxId;
					this.Bar_S.maxName = selectedBar.maxName;
					this.Bar_S.useInternalAlarm = selectedBar.useInternalAlarm;
						
					// Remove current labels
					for (int ii=0; ii<this.Labels.Length; ii++)
					{
						// Each old label is reset, detached from panelBar and disposed, so every
						// slot is null before the copy loop below.
						if (this.Labels[ii] != null)
						{
							this.Labels[ii].m_Index = -1;
							this.Labels[ii].m_Name = "";
							this.Labels[ii].m_Id = "";
							this.Labels[ii].m_Precision = 0;
							this.Labels[ii].overangeMsg = "OverRange";
							this.panelBar.Controls.Remove(this.Labels[ii]);
							this.Labels[ii].Dispose();
							this.Labels[ii] = null;
						}
					}
					
					// Create new Labels
					for (int ii=0; ii<selectedBarWidget.Labels.Length; ii++)
					{
						if (selectedBarWidget.Labels[ii] != null)
						{
							// Slots keep their positions: slot ii here mirrors slot ii of the
							// dialog's widget, and empty source slots stay empty.
							if (this.Labels[ii] == null) this.Labels[ii] = new labelControl();
							this.Labels[ii].m_Index = selectedBarWidget.Labels[ii].m_Index;
							this.Labels[ii].m_Id = selectedBarWidget.Labels[ii].m_Id;
							this.Labels[ii].m_Name = selectedBarWidget.Labels[ii].m_Name;
							this.Labels[ii].m_Precision = selectedBarWidget.Labels[ii].m_Precision;
							this.Labels[ii].overangeMsg = selectedBarWidget.Labels[ii].overangeMsg;
							this.Labels[ii].Location = selectedBarWidget.Labels[ii].Location;
							this.Labels[ii].label.Font = selectedBarWidget.Labels[ii].label.Font;
							this.Labels[ii].label.Text = selectedBarWidget.Labels[ii].label.Text;
							this.Labels[ii].label.ForeColor = selectedBarWidget.Labels[ii].label.ForeColor;
							this.Labels[ii].Size = selectedBarWidget.Labels[ii].Size;
							// Labels are placed on panelBar, so their Location is relative to the
							// panel, not to this control.
							this.panelBar.Controls.Add(this.Labels[ii]);
							if (this.Labels[ii].m_Id == "") this.Labels[ii].label.Text = selectedBarWidget.Labels[ii].label.Text;
						}
					}
					// The activation and deletion flags are also taken from the dialog's widget.
					this.IsActivated = selectedBarWidget.IsActivated;
					this.IsDeleted = selectedBarWidget.IsDeleted;
				}
				else if (result == System.Windows.Forms.DialogResult.Abort)
				{
					// IsDeleted is set before disposal so holders of the reference can tell the
					// widget is gone.
					this.IsDeleted = true;
					// Children are disposed before the control itself.
					for (int ii = 0; ii < this.Controls.Count; ii++)
						this.Controls[ii].Dispose();
					this.Dispose();
				}
				newWidget.Dispose();
				GC.Collect();
			}
			catch {}
		}

		/// <summary>
		/// Grab offset for dragging. This is skipped inside WidgetConfigDlg so the preview copy
		/// stays put.
		/// </summary>
		private void panelBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			DragWidget = true;
			// e.X and e.Y are relative to whichever control raised the event, panelBar or
			// gaugeLinear. The pressed control captures the mouse, so later moves share that
			// origin.
			WidgetMouseUp_X = e.X;
			WidgetMouseUp_Y = e.Y;
		}

		private void panelBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			// Ends the drag; later moves leave the position alone.
			DragWidget = false;
		}

		private void panelBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this == null) return;
			if (this.Parent == null) return;
			string parentType = this.Parent.GetType().ToString();
			if (parentType == "Navigator6000.WidgetConfigDlg") return;
			if (DragWidget)
			{
				// Example: grabbed at (10,5), now at (14,8) with Left 100 and Top 50, the widget
				// moves to (104,53).
				int newX = (e.X + this.Left) - WidgetMouseUp_X;
				int newY = (e.Y + this.Top) - WidgetMouseUp_Y;
				this.Left = newX;
				this.Top = newY;
			}
		}

	}
}
