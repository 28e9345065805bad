/*
 * A Windows Forms user control holding two stacked buttons, UP and DOWN, kept as public fields so
 * outside code can reach and handle them.
 */
using System.Windows.Forms;

namespace Navigator6000
{
    public class DualCursorTextCtl : System.Windows.Forms.UserControl
    {
        #region initialization
        private System.ComponentModel.IContainer components;
        //   Class members:  
        //     Controls
        public System.Windows.Forms.Button upbtn;
        public System.Windows.Forms.Button downbtn;

        public DualCursorTextCtl()
        {
            //(Required) Initialize the control:
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            //Clean up any resources used:
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places both 43x18 buttons at x=33 in a 122x56 control, UP at y=3 and DOWN at y=35.
        /// </summary>
        private void InitializeComponent()
        {
            this.upbtn = new System.Windows.Forms.Button();
            this.downbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // upbtn
            // 
            this.upbtn.Location = new System.Drawing.Point(33, 3);
            this.upbtn.Name = "upbtn";
            this.upbtn.Size = new System.Drawing.Size(43, 18);
            this.upbtn.TabIndex = 0;
            this.upbtn.Text = "UP";
            this.upbtn.UseVisualStyleBackColor = true;
            // 
            // downbtn
            // 
            this.downbtn.Location = new System.Drawing.Point(33, 35);
            this.downbtn.Name = "downbtn";
            this.downbtn.Size = new System.Drawing.Size(43, 18);
            this.downbtn.TabIndex = 1;
            this.downbtn.Text = "DOWN";
            this.downbtn.UseVisualStyleBackColor = true;
            // 
            // DualCursorTextCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.downbtn);
            this.Controls.Add(this.upbtn);
            this.Name = "DualCursorTextCtl";
            this.Size = new System.Drawing.Size(122, 56);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
