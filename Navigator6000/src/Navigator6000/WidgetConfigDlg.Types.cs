/*
 * Declares the dialog's size and widget-kind enums, plus text box handlers that copy label edits
 * into the widget being configured. A second enum repeats some widget kinds under other names. The
 * overrange handler turns the selected label entry into an index and stores the trimmed text on
 * that label of the current widget. The name and scale boxes keep their caret at the end of the
 * text.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Navigator6000
{
	public partial class WidgetConfigDlg : Form
	{
		/// <summary>
		/// Widths and heights are separate members holding pixel counts, so a size is a
		/// Width/Height pair, for example Medium is 600 by 300.
		/// </summary>
		public enum TrendSize
		{
			SmallWidth = 300,
			SmallHeight = 200,
			MediumWidth = 600,
			MediumHeight = 300,
			LargeWidth = 750,
			LargeHeight = 400
		};

		/// <summary>
		/// Members take 0 to 8 in declaration order, and WidgetType is compared against these
		/// values cast to int.
		/// </summary>
		public enum Widget
		{
			SmallThermometer,
			LargeThermometer,
			SmallDigital,
			LargeDigital,
			SmallDisplayDouble,
			LargeDisplayDouble,
			SmallBar,
			LargeBar,
			Trend
		}

		private void labelOverrangetextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Parse, cast or index failures are swallowed by the empty catch, so the labels stay
			// unchanged.
			try
			{
				// The first entry has no label to update.
				if (labelscomboBox.SelectedIndex == 0)
					return;

				string txt = (string)labelscomboBox.SelectedItem;
				// The entry text after its first five characters is parsed as a one-based number,
				// so a parsed 3 gives index 2.
				int index = int.Parse(txt.Substring(5)) - 1;
				string overrangeMsg = this.labelOverrangetextBox.Text.Trim();

				// Trend has no case, so its edits are dropped.
				switch (WidgetType)
				{
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						if (m_smallthermoWidget.Labels[index] != null)
							m_smallthermoWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						if (m_thermoWidget.Labels[index] != null)
							m_thermoWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						if (m_smalldigitalWidget.Labels[index] != null)
							m_smalldigitalWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						if (m_digitalWidget.Labels[index] != null)
							m_digitalWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						if (m_smalldoubleWidget.Labels[index] != null)
							m_smalldoubleWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						if (m_doubleWidget.Labels[index] != null)
							m_doubleWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.SmallBar:
						if (m_smallbarWidget.Labels[index] != null)
							m_smallbarWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						if (m_barWidget.Labels[index] != null)
							m_barWidget.Labels[index].overangeMsg = overrangeMsg;
						break;
				}
			}
			catch { }
		}

		private void labelNametextBox_MouseDown(object sender, MouseEventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Moves the caret to the end on a click.
			textBox.Select(textBox.Text.Length, 0);
		}

		private void labelNametextBox_TextChanged(object sender, EventArgs e)
		{
			this.labelNametextBox.Select(this.labelNametextBox.Text.Length, 0);//so big strings are displayed from the end
			// A non-empty name disables labeltextBox, and clearing the name enables it again.
			if (labelNametextBox.Text != "")
				labeltextBox.Enabled = false;
			else
				labeltextBox.Enabled = true;
		}

		private void scaleIDtextBox_TextChanged(object sender, EventArgs e)
		{
			this.scaleIDtextBox.Select(this.scaleIDtextBox.Text.Length, 0);//so big strings are displayed from the end
		}
	}
}

namespace WidgetsControlLibrary
{
	/// <summary>
	/// The widget kind codes under the names MainForm reads; the values are those of
	/// WidgetConfigDlg.Widget.
	/// </summary>
	public class PubFunClass
	{
		public enum WidgetType
		{
			/// <summary>
			/// These reuse the values from Widget, so codes match across both enums; only three
			/// kinds are repeated here.
			/// </summary>
			SMALL_THERMOMETER = (int)Navigator6000.WidgetConfigDlg.Widget.SmallThermometer,
			LARGE_THERMOMETER = (int)Navigator6000.WidgetConfigDlg.Widget.LargeThermometer,
			SMALL_DIGITAL1 = (int)Navigator6000.WidgetConfigDlg.Widget.SmallDigital,
		}
	}
}
