/*
 * Shows a small dialog that collects a 16-character entry, labelled "Registration Key:", split
 * across four four-character text boxes. When a box fills, a key release moves focus to the next
 * box so the user can type straight through. Accept returns OK only when all sixteen characters
 * are present. Cancel returns Cancel. The caller reads the typed text through the public accessor
 * methods.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Navigator6000
{
  /// <summary>
  /// Summary description for UpdateDialogBox.
  /// </summary>
  public class UpdateDialogBox : Form
  {
    /// <summary>
    /// MaxLength of 4 on each box is what the auto-advance and accept checks depend on.
    /// </summary>
    private TextBox serial1TextBox;
    private TextBox serial2TextBox;
    private TextBox serial3TextBox;
    private TextBox serial4TextBox;
    /// <summary>
    /// These are 16x3 pixel gray controls placed in the gaps between the boxes, with no handlers
    /// attached.
    /// </summary>
    private Button button1;
    private Button button2;
    private Button button3;
    public Button acceptButton;
    public Button cancelButton;
    public Label enterLabel;

    /// <summary>
    ///   Required designer variable.
    /// </summary>
    private Container components;

    public UpdateDialogBox()
    {
      InitializeComponent();
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.serial1TextBox = new TextBox();
      this.serial2TextBox = new TextBox();
      this.serial3TextBox = new TextBox();
      this.serial4TextBox = new TextBox();
      this.button1 = new Button();
      this.button2 = new Button();
      this.button3 = new Button();
      this.acceptButton = new Button();
      this.cancelButton = new Button();
      this.enterLabel = new Label();
      this.SuspendLayout();
      // 
      // serial1TextBox
      // 
      this.serial1TextBox.Font =
        new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.serial1TextBox.Location = new Point(24, 48);
      this.serial1TextBox.MaxLength = 4;
      this.serial1TextBox.Name = "serial1TextBox";
      this.serial1TextBox.Size = new Size(56, 20);
      this.serial1TextBox.TabIndex = 0;
      this.serial1TextBox.TextAlign = HorizontalAlignment.Center;
      this.serial1TextBox.KeyUp += new KeyEventHandler(this.serial1TextBox_KeyUp);
      // 
      // serial2TextBox
      // 
      this.serial2TextBox.Font =
        new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.serial2TextBox.Location = new Point(112, 48);
      this.serial2TextBox.MaxLength = 4;
      this.serial2TextBox.Name = "serial2TextBox";
      this.serial2TextBox.Size = new Size(56, 20);
      this.serial2TextBox.TabIndex = 1;
      this.serial2TextBox.TextAlign = HorizontalAlignment.Center;
      this.serial2TextBox.KeyUp += new KeyEventHandler(this.serial2TextBox_KeyUp);

      // 
      // serial3TextBox
      // 
      this.serial3TextBox.Font =
        new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.serial3TextBox.Location = new Point(200, 48);
      this.serial3TextBox.MaxLength = 4;
      this.serial3TextBox.Name = "serial3TextBox";
      this.serial3TextBox.Size = new Size(56, 20);
      this.serial3TextBox.TabIndex = 2;
      this.serial3TextBox.TextAlign = HorizontalAlignment.Center;
      this.serial3TextBox.KeyUp += new KeyEventHandler(this.serial3TextBox_KeyUp);
      // 
      // serial4TextBox
      // 
      this.serial4TextBox.Font =
        new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.serial4TextBox.Location = new Point(288, 48);
      this.serial4TextBox.MaxLength = 4;
      this.serial4TextBox.Name = "serial4TextBox";
      this.serial4TextBox.Size = new Size(56, 20);
      this.serial4TextBox.TabIndex = 3;
      this.serial4TextBox.TextAlign = HorizontalAlignment.Center;
      // 
      // button1
      // 
      this.button1.BackColor = SystemColors.Control;
      this.button1.ForeColor = SystemColors.GrayText;
      this.button1.Location = new Point(88, 57);
      this.button1.Name = "button1";
      this.button1.Size = new Size(16, 3);
      this.button1.TabIndex = 4;
      this.button1.UseVisualStyleBackColor = false;
      // 
      // button2
      // 
      this.button2.BackColor = SystemColors.Control;
      this.button2.ForeColor = SystemColors.GrayText;
      this.button2.Location = new Point(176, 57);
      this.button2.Name = "button2";
      this.button2.Size = new Size(16, 3);
      this.button2.TabIndex = 5;
      this.button2.UseVisualStyleBackColor = false;
      // 
      // button3
      // 
      this.button3.BackColor = SystemColors.Control;
      this.button3.ForeColor = SystemColors.GrayText;
      this.button3.Location = new Point(264, 57);
      this.button3.Name = "button3";
      this.button3.Size = new Size(16, 3);
      this.button3.TabIndex = 6;
      this.button3.UseVisualStyleBackColor = false;
      // 
      // acceptButton
      // 
      this.acceptButton.Font =
        new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.acceptButton.Location = new Point(64, 104);
      this.acceptButton.Name = "acceptButton";
      this.acceptButton.Size = new Size(72, 23);
      this.acceptButton.TabIndex = 7;
      this.acceptButton.Text = "Accept";
      this.acceptButton.Click += new EventHandler(this.acceptButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = DialogResult.Cancel;
      this.cancelButton.Location = new Point(224, 104);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new Size(72, 23);
      this.cancelButton.TabIndex = 8;
      this.cancelButton.Text = "Cancel";
      // 
      // enterLabel
      // 
      this.enterLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.enterLabel.Location = new Point(24, 15);
      this.enterLabel.Name = "enterLabel";
      this.enterLabel.Size = new Size(152, 23);
      this.enterLabel.TabIndex = 9;
      this.enterLabel.Text = "Registration Key:";
      this.enterLabel.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // UpdateDialogBox
      // 
      this.AutoScaleBaseSize = new Size(5, 13);
      this.BackColor = SystemColors.Control;
      this.ClientSize = new Size(384, 142);
      this.Controls.Add(this.enterLabel);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.acceptButton);
      this.Controls.Add(this.button3);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.serial4TextBox);
      this.Controls.Add(this.serial3TextBox);
      this.Controls.Add(this.serial2TextBox);
      this.Controls.Add(this.serial1TextBox);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UpdateDialogBox";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Features";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public TextBox Serial1()
    {
      return this.serial1TextBox;
    }

    public TextBox Serial2()
    {
      return this.serial2TextBox;
    }

    public TextBox Serial3()
    {
      return this.serial3TextBox;
    }

    public TextBox Serial4()
    {
      return this.serial4TextBox;
    }

    public Label SerialLabel()
    {
      return this.enterLabel;
    }

    public Button AccecptButton()
    {
      return this.acceptButton;
    }

    public Button CancelButtonControl()
    {
      return this.cancelButton;
    }

    private void serial1TextBox_KeyUp(object sender, KeyEventArgs e)
    {
      // KeyUp fires after the character lands, so a length of 4 means the box just became full.
      if (((TextBox) sender).Text.Length == 4)
      {
        serial2TextBox.Focus();
      }
    }

    private void serial2TextBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (((TextBox) sender).Text.Length == 4)
      {
        serial3TextBox.Focus();
      }
    }

    private void serial3TextBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (((TextBox) sender).Text.Length == 4)
      {
        serial4TextBox.Focus();
      }
    }

    private void acceptButton_Click(object sender, EventArgs e)
    {
      // Each box holds at most four characters, so a total of 16 means every box is full. Any
      // shorter total makes the click do nothing, and the dialog stays open.
      if (serial1TextBox.Text.Length + serial2TextBox.Text.Length + serial3TextBox.Text.Length +
          serial4TextBox.Text.Length >= 16)
      {
        this.DialogResult = DialogResult.OK;
        Close();
      }
    }
  }
}
