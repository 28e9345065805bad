namespace ControlLibrary
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A combo box whose items may carry an image: item i is drawn with image i of ImageList.
	/// With no ImageList it draws as a plain combo box.
	/// </summary>
	public class ImageComboBox : System.Windows.Forms.ComboBox
	{
		private ImageList imageList;

		public ImageList ImageList
		{
			get { return imageList; }
			set
			{
				imageList = value;
				DrawMode = value == null ? DrawMode.Normal : DrawMode.OwnerDrawFixed;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				int x = e.Bounds.Left;
				if (imageList != null && e.Index < imageList.Images.Count)
				{
					imageList.Draw(e.Graphics, x, e.Bounds.Top, e.Index);
					x += imageList.ImageSize.Width + 2;
				}
				using (Brush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush, x, e.Bounds.Top);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
