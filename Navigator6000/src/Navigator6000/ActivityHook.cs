namespace Navigator6000
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Watches the user's mouse activity in this application while started and raises
	/// OnMouseEvent for each mouse message (move, button, wheel) before it is handled.
	/// </summary>
	public class ActivityHook : IMessageFilter
	{
		private const int WM_MOUSEFIRST = 0x0200;
		private const int WM_MOUSELAST = 0x020A;

		private bool mouseHooked;

		public event MouseEventHandler OnMouseEvent;

		public void Start(bool installMouseHook)
		{
			if (installMouseHook && !mouseHooked)
			{
				Application.AddMessageFilter(this);
				mouseHooked = true;
			}
		}

		public void Stop(bool uninstallMouseHook, bool throwExceptions)
		{
			if (uninstallMouseHook && mouseHooked)
			{
				Application.RemoveMessageFilter(this);
				mouseHooked = false;
			}
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST && OnMouseEvent != null)
			{
				System.Drawing.Point pt = Control.MousePosition;
				OnMouseEvent(this, new MouseEventArgs(Control.MouseButtons, 0, pt.X, pt.Y, 0));
			}
			return false;
		}
	}
}
