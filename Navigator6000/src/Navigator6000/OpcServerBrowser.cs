/*
 * A dialog that lets the user pick a data source and enter a description and update rate, which
 * the caller reads back from the public fields once the dialog closes with OK. On load it fills a
 * computer list from the WinNT directory of the user's DNS domain. The find button then fills the
 * right-hand list, either with server names from the shared OPC client or with Modbus items after
 * probing a device over TCP. Selecting a computer or typing an IP address sets Machine, and the OK
 * handler requires Machine before it accepts. MainForm.m_ClientUsed ("NORDY" or "MODBUS") switches
 * behaviour throughout.
 */
namespace Navigator6000
{
 using Microsoft.Win32;
 using System;
 using System.Collections;
 using System.ComponentModel;
 using System.Drawing;
 using System.Windows.Forms;

 public class OpcServerBrowser : Form
 {
  private string DirectoryDomain;
  public ArrayList OPCServersList;
  /// <summary>
  /// SelectedServer, Machine, Description and UpdateRate are the results the caller reads after
  /// DialogResult.OK; UpdateRate is in milliseconds.
  /// </summary>
  public string SelectedServer;
  public string Machine;
  public string Description;
  public int UpdateRate;
  public Label computerListLabel;
  public Label opcServerLabel;
  private ListBox opcserverList;
  public Button findBtn;
  public ToolTip toolTip1;
  public Button btnOK;
  public Button btnCancel;
  private ListBox computerListBox;
  public Label ipLabel;
  private TextBox ipTextBox;
  public Label descriptionLabel;
  private TextBox descripTextBox;
  public Label updateRateLabel;
  private TextBox updateRateTextbox;
  private IContainer components;

  public OpcServerBrowser()
  {
   this.InitializeComponent();
   this.DirectoryDomain = "";
  }

  /// <summary>
  /// The argument is not stored or read, so this behaves like the parameterless constructor.
  /// </summary>
  public OpcServerBrowser(object opcServer)
  {
   this.InitializeComponent();
   this.DirectoryDomain = "";
  }

  protected override void Dispose(bool disposing)
  {
   if (disposing && (this.components != null))
   {
    this.components.Dispose();
   }
   base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   this.computerListLabel = new System.Windows.Forms.Label();
   this.opcServerLabel = new System.Windows.Forms.Label();
   this.opcserverList = new System.Windows.Forms.ListBox();
   this.findBtn = new System.Windows.Forms.Button();
   this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
   this.btnOK = new System.Windows.Forms.Button();
   this.btnCancel = new System.Windows.Forms.Button();
   this.computerListBox = new System.Windows.Forms.ListBox();
   this.ipLabel = new System.Windows.Forms.Label();
   this.ipTextBox = new System.Windows.Forms.TextBox();
   this.descriptionLabel = new System.Windows.Forms.Label();
   this.descripTextBox = new System.Windows.Forms.TextBox();
   this.updateRateLabel = new System.Windows.Forms.Label();
   this.updateRateTextbox = new System.Windows.Forms.TextBox();
   this.SuspendLayout();
   this.computerListLabel.Location = new System.Drawing.Point(0x10, 8);
   this.computerListLabel.Name = "computerListLabel";
   this.computerListLabel.Size = new System.Drawing.Size(100, 0x17);
   this.computerListLabel.TabIndex = 1;
   this.computerListLabel.Text = "Computer List:";
   this.opcServerLabel.Location = new System.Drawing.Point(0xe8, 8);
   this.opcServerLabel.Name = "opcServerLabel";
   this.opcServerLabel.Size = new System.Drawing.Size(100, 0x17);
   this.opcServerLabel.TabIndex = 2;
   this.opcServerLabel.Text = "OPC Servers:";
   this.opcserverList.Location = new System.Drawing.Point(0xe8, 0x20);
   this.opcserverList.Name = "opcserverList";
   this.opcserverList.Size = new System.Drawing.Size(0xa8, 0xd4);
   this.opcserverList.TabIndex = 3;
   this.opcserverList.SelectedIndexChanged += new EventHandler(this.opcserverList_SelectedIndexChanged);
   this.opcserverList.DoubleClick += new EventHandler(this.opcserverList_DoubleClick);
   this.findBtn.Enabled = false;
   this.findBtn.Location = new System.Drawing.Point(0xc0, 0x72);
   this.findBtn.Name = "findBtn";
   this.findBtn.Size = new System.Drawing.Size(0x20, 0x17);
   this.findBtn.TabIndex = 4;
   this.findBtn.Text = "-->";
   this.toolTip1.SetToolTip(this.findBtn, "Find Server");
   this.findBtn.Click += new EventHandler(this.findBtn_Click);
   this.btnOK.Location = new System.Drawing.Point(0xe8, 0x110);
   this.btnOK.Name = "btnOK";
   this.btnOK.Size = new System.Drawing.Size(0x4b, 0x17);
   this.btnOK.TabIndex = 5;
   this.btnOK.Text = "OK";
   this.btnOK.Click += new EventHandler(this.btnOK_Click);
   this.btnCancel.Location = new System.Drawing.Point(0x148, 0x110);
   this.btnCancel.Name = "btnCancel";
   this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
   this.btnCancel.TabIndex = 6;
   this.btnCancel.Text = "Cancel";
   this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
   this.computerListBox.Location = new System.Drawing.Point(0x10, 0x20);
   this.computerListBox.Name = "computerListBox";
   this.computerListBox.Size = new System.Drawing.Size(0xa8, 0x79);
   this.computerListBox.TabIndex = 7;
   this.computerListBox.SelectedIndexChanged += new EventHandler(this.computerListBox_SelectedIndexChanged);
   this.computerListBox.DoubleClick += new EventHandler(this.computerListBox_DoubleClick);
   this.ipLabel.Location = new System.Drawing.Point(0x10, 0x9b);
   this.ipLabel.Name = "ipLabel";
   this.ipLabel.Size = new System.Drawing.Size(100, 0x17);
   this.ipLabel.TabIndex = 8;
   this.ipLabel.Text = "IP Address:";
   this.ipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   this.ipTextBox.Location = new System.Drawing.Point(0x10, 180);
   this.ipTextBox.Name = "ipTextBox";
   this.ipTextBox.Size = new System.Drawing.Size(0xa8, 20);
   this.ipTextBox.TabIndex = 9;
   this.ipTextBox.TextChanged += new EventHandler(this.ipTextBox_TextChanged);
   this.descriptionLabel.Location = new System.Drawing.Point(0x10, 200);
   this.descriptionLabel.Name = "descriptionLabel";
   this.descriptionLabel.Size = new System.Drawing.Size(100, 0x17);
   this.descriptionLabel.TabIndex = 10;
   this.descriptionLabel.Text = "Description:";
   this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   this.descripTextBox.Location = new System.Drawing.Point(0x10, 0xe0);
   this.descripTextBox.Name = "descripTextBox";
   this.descripTextBox.Size = new System.Drawing.Size(0xa8, 20);
   this.descripTextBox.TabIndex = 11;
   this.updateRateLabel.Location = new System.Drawing.Point(0x10, 0xf8);
   this.updateRateLabel.Name = "updateRateLabel";
   this.updateRateLabel.Size = new System.Drawing.Size(120, 0x17);
   this.updateRateLabel.TabIndex = 12;
   this.updateRateLabel.Text = "Update Rate (Sec.):";
   this.updateRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   this.updateRateTextbox.Location = new System.Drawing.Point(0x10, 0x110);
   this.updateRateTextbox.Name = "updateRateTextbox";
   this.updateRateTextbox.Size = new System.Drawing.Size(0xa8, 20);
   this.updateRateTextbox.TabIndex = 13;
   this.updateRateTextbox.Text = "2";
   this.updateRateTextbox.KeyPress += new KeyPressEventHandler(this.updateRateTextbox_KeyPress);
   base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(0x1a0, 0x12e);
    this.Controls.Add(this.updateRateTextbox);
    this.Controls.Add(this.descripTextBox);
    this.Controls.Add(this.ipTextBox);
    this.Controls.Add(this.updateRateLabel);
    this.Controls.Add(this.descriptionLabel);
    this.Controls.Add(this.ipLabel);
    this.Controls.Add(this.computerListBox);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.btnOK);
    this.Controls.Add(this.findBtn);
    this.Controls.Add(this.opcserverList);
    this.Controls.Add(this.opcServerLabel);
    this.Controls.Add(this.computerListLabel);
   this.Name = "OpcServerBrowser";
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "OpcServerBrowser";
   this.Load += new EventHandler(this.OpcServerBrowser_Load);
   this.ResumeLayout(false);
   this.PerformLayout();
  }

  private void OpcServerBrowser_Load(object sender, EventArgs e)
  {
   try
   {
    this.computerListBox.Items.Clear();
    this.opcserverList.Items.Clear();
    string str = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
    // Drops the last dot-separated label, so "sales.corp.local" becomes "sales.corp". If the
    // variable is unset or has no dot, the empty catch swallows the exception and both lists stay
    // empty.
    str = str.Substring(0, str.LastIndexOf('.'));
    this.DirectoryDomain = "WinNT://" + str;
    System.DirectoryServices.DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry(this.DirectoryDomain);
    System.DirectoryServices.DirectoryEntries children = entry.Children;
    // Limits enumeration to computer objects, so only machine names reach the list.
    children.SchemaFilter.Add("Computer");
    foreach (System.DirectoryServices.DirectoryEntry entry2 in children)
    {
     this.computerListBox.Items.Add(entry2.Name);
    }
    // Modbus devices are reached by IP only, so the computer list is disabled and findBtn_Click
    // takes the IP branch.
    if (MainForm.m_ClientUsed == "MODBUS")
    {
     this.computerListLabel.Enabled = false;
     this.computerListBox.Enabled = false;
    }
   }
   catch
   {
   }
  }

  private void findBtn_Click(object sender, EventArgs e)
  {
   try
   {
    this.opcserverList.Items.Clear();
    this.Cursor = Cursors.WaitCursor;
    Cursor.Show();
    // With the computer list enabled, Machine must already be set by a selection. Otherwise the
    // trimmed IP text becomes Machine.
    if (this.computerListBox.Enabled)
    {
     if (this.Machine == null)
     {
      MessageBox.Show("Please select a computer.");
      this.Cursor = Cursors.Default;
      return;
     }
    }
    else
    {
     this.Machine = this.ipTextBox.Text.Trim();
     if (this.Machine == "")
     {
      MessageBox.Show("Please enter an IP address.");
      this.Cursor = Cursors.Default;
      return;
     }
    }
    this.OPCServersList = null;
    if (MainForm.m_ClientUsed == "NORDY")
    {
     try
     {
      this.OPCServersList = MainForm.m_ClientClass.GetServers(this.Machine);
      for (int i = 0; i < this.OPCServersList.Count; i++)
      {
       this.opcserverList.Items.Add(this.OPCServersList[i].ToString());
      }
     }
     catch (Exception exception)
     {
      MessageBox.Show("Error Retrieving OPC Servers: " + exception.Message);
     }
    }
    else if (MainForm.m_ClientUsed == "MODBUS")
    {
     // If any Modbus manager server on this IP is recording or in real-time view, its items are
     // listed without opening a second connection.
     bool flag = false;
     for (int j = 0; j < MainForm.m_ModbusDeviceMgrServer.Length; j++)
     {
      if ((MainForm.m_ModbusDeviceMgrServer[j].IP == this.Machine) && (MainForm.m_ModbusDeviceMgrServer[j].IsRecording || MainForm.m_ModbusDeviceMgrServer[j].IsRealTimeView))
      {
       flag = true;
       break;
      }
     }
     if (flag)
     {
      // Adds MaxChannels × MAX_CHANNEL_ITEM entries, which assumes m_ModbusItems holds at least
      // that many.
      for (int k = 0; k < (MainForm.MaxChannels * MainForm.MAX_CHANNEL_ITEM); k++)
      {
       this.opcserverList.Items.Add(MainForm.m_ModbusItems[k]);
      }
     }
     else
     {
      MyModbus modbus = new MyModbus();
      System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient();
      System.IO.Stream stream = null;
      bool flag2 = false;
      try
      {
       client.Connect(this.Machine, 0x1f6);
       stream = client.GetStream();
       flag2 = true;
      }
      catch (Exception exception2)
      {
       MessageBox.Show(exception2.Message);
      }
      if (flag2)
      {
       // Builds a one-register read request; only its first 12 bytes are sent.
       byte[] buffer = modbus.CreateModbusReadHeader(MainForm.fctReadInputRegister, 0x1109, 1);
       byte[] buffer2 = new byte[2150];
       // Reads and discards any bytes already waiting, so the reply read after the sleep is not
       // mixed with stale data.
       int count = client.Available;
       if (count > 0)
       {
        stream.Read(buffer2, 0, count);
       }
       stream.Write(buffer, 0, 12);
       stream.Flush();
       // Waits two seconds and then reads whatever has arrived, without checking the reply length.
       System.Threading.Thread.Sleep(0x7d0);
       count = client.Available;
       stream.Read(buffer2, 0, count);
       // Byte 7 of the reply must equal the function code sent; any other value is treated as the
       // wrong device.
       if (buffer2[7] != MainForm.fctReadInputRegister)
       {
        MessageBox.Show("This is not the proper device to connect to.");
       }
       else
       {
        for (int m = 0; m < (MainForm.MaxChannels * MainForm.MAX_CHANNEL_ITEM); m++)
        {
         this.opcserverList.Items.Add(MainForm.m_ModbusItems[m]);
        }
       }
       stream.Flush();
       client.Close();
       stream.Close();
       stream.Dispose();
      }
      modbus.Dispose();
      modbus = null;
      GC.Collect();
     }
    }
    this.Cursor = Cursors.Default;
    Cursor.Hide();
   }
   catch
   {
    this.Cursor = Cursors.Default;
    Cursor.Hide();
   }
  }

  private void opcserverList_SelectedIndexChanged(object sender, EventArgs e)
  {
   // Holds the last highlighted entry, which OK requires in NORDY mode.
   this.SelectedServer = (string) ((ListBox) sender).SelectedItem;
  }

  private void btnOK_Click(object sender, EventArgs e)
  {
   try
   {
    if ((MainForm.m_ClientUsed != "MODBUS") && (this.SelectedServer == null))
    {
     MessageBox.Show("No OPC server is selected.");
    }
    else if (this.Machine == null)
    {
     MessageBox.Show("No computer is selected.");
    }
    else if (this.descripTextBox.Text == "")
    {
     MessageBox.Show("Please fill the description.");
    }
    else if (this.updateRateTextbox.Text == "")
    {
     MessageBox.Show("Please fill update rate.");
    }
    else
    {
     // The text is seconds and may be fractional: "2" gives 2000, "2.5" gives 2500. Text that does
     // not parse throws, and the empty catch leaves the dialog open.
     this.UpdateRate = (int) (Convert.ToSingle(this.updateRateTextbox.Text.Trim()) * 1000f);
     // In MODBUS mode only 2000 or 4000 ms is accepted, so "2.5" is rejected here.
     if ((MainForm.m_ClientUsed == "MODBUS") && ((this.UpdateRate != 0x7d0) && (this.UpdateRate != 0xfa0)))
     {
      MessageBox.Show("The update rate can only be 2 or 4");
     }
     else
     {
      this.Description = this.descripTextBox.Text;
      base.DialogResult = DialogResult.OK;
      base.Close();
     }
    }
   }
   catch
   {
   }
  }

  private void btnCancel_Click(object sender, EventArgs e)
  {
   base.DialogResult = DialogResult.Cancel;
   base.Close();
  }

  private void computerListBox_SelectedIndexChanged(object sender, EventArgs e)
  {
   this.findBtn.Enabled = true;
   // Prefixes the name with two backslashes, so "PC1" becomes "\\PC1", before it is passed to
   // GetServers.
   this.Machine = @"\\" + ((ListBox) sender).SelectedItem;
  }

  /// <summary>
  /// Typing an IP overrides the computer list. Clearing it re-enables the list but disables find
  /// until a computer is chosen again.
  /// </summary>
  private void ipTextBox_TextChanged(object sender, EventArgs e)
  {
   if (((TextBox) sender).Text == "")
   {
    this.computerListBox.Enabled = true;
    this.computerListLabel.Enabled = true;
    this.findBtn.Enabled = false;
   }
   else
   {
    this.computerListBox.Enabled = false;
    this.computerListLabel.Enabled = false;
    this.computerListBox.SelectedItem = null;
    this.Machine = null;
    this.findBtn.Enabled = true;
   }
  }

  /// <summary>
  /// Double-click runs the same lookup as the find button.
  /// </summary>
  private void computerListBox_DoubleClick(object sender, EventArgs e)
  {
   if (((ListBox) sender).SelectedItem != null)
   {
    this.findBtn_Click(sender, e);
   }
  }

  /// <summary>
  /// Double-clicking a server confirms the dialog through the OK checks.
  /// </summary>
  private void opcserverList_DoubleClick(object sender, EventArgs e)
  {
   this.btnOK_Click(sender, e);
  }

  private void updateRateTextbox_KeyPress(object sender, KeyPressEventArgs e)
  {
   try
   {
    // Blocks every key except digits and backspace, so a decimal point cannot be typed, but pasted
    // text is not filtered.
    if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b'))
    {
     e.Handled = true;
    }
   }
   catch
   {
   }
  }
 }
}
