/*
 * A control that hosts one Label for showing formula text. The constructor sizes the control and
 * the label to 30 by 18, adds the label as a child, and subscribes its own double-click and
 * single-click events. Both handlers only reset the cursor to the default. The formula string is a
 * separate public field from the label's Text.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace ChannelCalc
{
    /// <summary>
    /// A label that shows a formula.
    /// </summary>
    public class FunctionText : Control
    {
        #region Constructor
        public FunctionText()
        {
            // Starts empty; nothing here copies it into Function.Text, so the two must be set
            // separately.
            formula = "";
            Size = new Size(30, 18);

            Function = new Label();
            // Font size 11 is set independently of the 18-pixel label height.
            Function.Font = new Font("Tahoma", 11,FontStyle.Regular);
            Function.Size = new Size(30, 18);
            Function.Enabled = true;
            Function.Visible = true;
            Function.TextAlign = ContentAlignment.TopCenter;

            Controls.Add(Function);
            
            // Subscribing here means that, whenever these events are raised, the cursor reset runs
            // before any handlers added later.
            OnDoubleClick += new DoubleClickEventHandler(FunctionText_OnDoubleClick);
           
            onSingleClick += new ClickEventHandler(FunctionText_onSingleClick);

        }
        #endregion

        #region FunctionText Delegate & Event Implemented
        private int previousClick = SystemInformation.DoubleClickTime + 1;

        public delegate void DoubleClickEventHandler(System.EventArgs e);
        public event DoubleClickEventHandler OnDoubleClick;

        public delegate void ClickEventHandler(System.EventArgs e);
        public event ClickEventHandler onSingleClick;

        private void FunctionText_OnDoubleClick(System.EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Empty override with no base call, so a click on this control does not raise the
        /// inherited Click event from here.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
        }

        private void FunctionText_onSingleClick(System.EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region General Instance Variables
        public Label Function;
        public string formula;
        #endregion

    }
}
