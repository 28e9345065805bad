// Stand-in for the SourceLibrary ColorPicker control, an outside library that cannot be had here.
// Only the members Navigator6000 calls: a plain control that shows the selected colour and its
// name, and on a click lets the user choose another in the standard colour dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceLibrary.Windows.Forms
{
	public class ColorPicker : UserControl
	{
		Color selected = Color.Black;

		public event EventHandler SelectedColorChanged;

		public Color SelectedColor
		{
			get { return selected; }
			set
			{
				if (value == selected) return;
				selected = value;
				Invalidate();
				if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int side = ClientSize.Height - 4;
			using (SolidBrush brush = new SolidBrush(selected))
				e.Graphics.FillRectangle(brush, 2, 2, side, side);
			e.Graphics.DrawRectangle(Pens.Black, 2, 2, side, side);
			TextRenderer.DrawText(e.Graphics, selected.Name, Font, new Point(side + 6, 2), Enabled ? ForeColor : SystemColors.GrayText);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog { Color = selected })
				if (dialog.ShowDialog(this) == DialogResult.OK) SelectedColor = dialog.Color;
		}
	}
}
