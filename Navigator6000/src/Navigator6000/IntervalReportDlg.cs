/*
 * A Windows Forms dialog with no child controls. Its setup gives it only a component container,
 * font-based scaling and a caption, and Dispose releases that container before the base form
 * cleans up.
 */
using System.Windows.Forms;

namespace Navigator6000
{
    public class IntervalReportDlg : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public IntervalReportDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "IntervalReportDlg";
        }
    }
}
