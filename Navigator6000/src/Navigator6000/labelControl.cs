using System;
using System.Drawing;
using System.Windows.Forms;

namespace Navigator6000
{
	/// <summary>
	/// Extra text label of a widget (ten slots per widget). It shows fixed text, or the live value
	/// of the item m_Id / m_Name with m_Precision decimals (overangeMsg when over range). Inside
	/// the widget configuration dialog a click picks its slot in the label list and a drag moves it.
	/// </summary>
	public class labelControl : UserControl
	{
		public Label label;
		public int m_Index;
		public string m_Id;
		public string m_Name;
		public int m_Precision;
		public string overangeMsg;
		public WidgetConfigDlg m_wgtCfgDlg;
		public TrendSetupTabCtl m_trendCtl;

		private bool DragLabel;
		private int LabelMouseUp_X;
		private int LabelMouseUp_Y;

		public labelControl()
		{
			label = new Label();
			label.Dock = DockStyle.Fill;
			label.MouseDown += new MouseEventHandler(label_MouseDown);
			label.MouseMove += new MouseEventHandler(label_MouseMove);
			label.MouseUp += new MouseEventHandler(label_MouseUp);
			this.Controls.Add(label);
			this.Size = new Size(52, 16);
			m_Index = -1;
			m_Id = "";
			m_Name = "";
			m_Precision = 0;
			overangeMsg = "OverRange";
		}

		// The label list it belongs to, when it sits in the dialog that edits it; else null.
		private ComboBox EditorList()
		{
			Form form = this.FindForm();
			if (form == null) return null;
			if (form == m_wgtCfgDlg) return m_wgtCfgDlg.labelscomboBox;
			if (m_trendCtl != null && form == m_trendCtl.FindForm()) return m_trendCtl.labelscomboBox;
			return null;
		}

		private void label_MouseDown(object sender, MouseEventArgs e)
		{
			ComboBox list = EditorList();
			if (list == null) return;
			if (m_Index >= 0 && m_Index + 1 < list.Items.Count) list.SelectedIndex = m_Index + 1;
			DragLabel = true;
			LabelMouseUp_X = e.X;
			LabelMouseUp_Y = e.Y;
		}

		private void label_MouseMove(object sender, MouseEventArgs e)
		{
			if (!DragLabel) return;
			this.Left = e.X + this.Left - LabelMouseUp_X;
			this.Top = e.Y + this.Top - LabelMouseUp_Y;
		}

		private void label_MouseUp(object sender, MouseEventArgs e)
		{
			DragLabel = false;
		}
	}
}
