/*
 * Moves visibility, location and size changes for a control onto the thread that owns its handle,
 * so worker threads can update the form. Each setter checks InvokeRequired and, if it is true,
 * calls itself again through Control.Invoke with a matching delegate. The repeated call then finds
 * InvokeRequired false and sets the property directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        delegate void SetVisibleDelegate(Control target, bool visible);
        public static void SetVisible(Control target, bool visible)
        {
            if (target.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the setter, so the
                // change is already applied when the call returns.
                target.Invoke(new SetVisibleDelegate(SetVisible),
                              new object[] { target, visible });
            }
            else
            {
                target.Visible = visible;
            }
        }

        delegate void SetLocationDelegate(Control target, Point pt);
        public static void SetLocation(Control target, Point pt)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SetLocationDelegate(SetLocation),
                              new object[] { target, pt });
            }
            else
            {
                target.Location = pt;
            }
        }

        delegate void SetSizeDelegate(Control target, Size sz);
        public static void SetSize(Control target, Size sz)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new SetSizeDelegate(SetSize),
                              new object[] { target, sz });
            }
            else
            {
                target.Size = sz;
            }
        }
    }
}
