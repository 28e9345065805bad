namespace Navigator6000
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A single-border text box; BoardColor holds the border colour the designer gives it.
	/// </summary>
	public class EditEx : System.Windows.Forms.TextBox
	{
		private Color boardColor = SystemColors.ControlDark;

		public Color BoardColor
		{
			get { return boardColor; }
			set { boardColor = value; Invalidate(); }
		}

		public EditEx()
		{
			BorderStyle = BorderStyle.FixedSingle;
		}
	}
}
