/*
 * A Windows Forms dialog that gathers printer, margins, page range and header lines for printing a
 * plot. It reads and writes shared static state on MainForm: saved printer name, orientation,
 * paper and header lines. Load fills the printer list, preselects the saved printer and refills
 * the header box from MainForm. Preview pushes those choices into the plot's PrintAdapter and
 * MainForm before running the plot's preview, while Properties edits a PrinterSettings through the
 * driver's own dialog via winspool. m_MainFormPlot must be assigned before the dialog is shown,
 * because Load, Print, Preview and Properties all dereference it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Globalization;
using Iocomp.Types;
using Iocomp.Classes;

namespace Navigator6000
{
    /// <summary>
    /// This dialog collects printer, margins, page range and header lines. Preview stamps the plot
    /// labels and shows the plot's print preview; Print only stores the choices in public fields
    /// for the caller.
    /// </summary>
    public class PrintDlg : Form
    {
        /// <summary>
        /// The plot being printed, set by the caller. Preview changes its PrintAdapter settings and
        /// the text and visibility of its first two labels.
        /// </summary>
        public Iocomp.Instrumentation.Plotting.Plot m_MainFormPlot;

        /// <summary>
        /// Holds the selected combo item after Print or Preview. It is null when no printer was
        /// selected, because a null SelectedItem casts to a null string.
        /// </summary>
        public string m_PrinterName;
        /// <summary>
        /// The four margins are filled only by Print. Preview parses the same boxes straight into
        /// the PrintAdapter and leaves these fields unchanged.
        /// </summary>
        public double m_MarginTop;
        public double m_MarginLeft;
        public double m_MarginRight;
        public double m_MarginBottom;
        public Label plotheaderlabel;
        public TextBox plotheadertextBox;
        /// <summary>
        /// The page count picked in the list, from 1 to 50. Print sets it and Preview does not.
        /// </summary>
        public byte m_totalPages;
        /// <summary>
        /// Sized to MAXPLOTPRINTHEADERLINES with null entries at first. Print and Preview replace
        /// it with the header box's lines, so its length then equals the number of lines entered.
        /// </summary>
        public string[] m_UserHeader;
        /// <summary>
        /// One instance for the dialog's lifetime. Properties sets its printer and edits it, and
        /// Print and Preview read its orientation and paper size back.
        /// </summary>
        public PrinterSettings m_PrinterSettings;
        public Label priterlabel;
        public ComboBox printercomboBox;
        public Button printbtn;
        public Button cancelbtn;
        public GroupBox rangegroupBox;
        public RadioButton currentpageradioButton;
        public RadioButton allpageradioButton;
        public GroupBox MargingroupBox;
        public TextBox margintoptextbox;
        public TextBox marginrighttextBox;
        public TextBox marginbottomtextBox;
        public TextBox marginletftextBox;
        public Label totalpagelabel;
        /// <summary>
        /// Disabled by the designer and enabled only while "All" is checked.
        /// </summary>
        private ComboBox totalPagescomboBox;
        public Button previewBtn;
        public Button propertybtn;
        /// <summary>
        /// The designer container. It stays null here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The wide-character DocumentProperties entry point. OpenPrinterPropertiesDialog calls it
        /// twice: first for the DEVMODE size, then to show the driver dialog.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        static extern Int32 DocumentProperties(IntPtr hwnd, IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, Int32 fMode);

        /// <summary>
        /// Turns the global handle from GetHdevmode into a pointer that DocumentProperties can
        /// read.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        static extern bool GlobalUnlock(IntPtr hMem);

        /// <summary>
        /// Frees the global DEVMODE handle that GetHdevmode handed to the caller.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool GlobalFree(IntPtr hMem);

        /// <summary>
        /// Builds the controls first and then sets the public fields to their defaults. The caller
        /// may overwrite these fields before showing the dialog.
        /// </summary>
        public PrintDlg()
        {
            InitializeComponent();
            m_PrinterName = "";
            // These are placeholders until Print reads the margin boxes, whose designer default is
            // 0.5.
            m_MarginTop = 1;
            m_MarginLeft = 1;
            m_MarginRight = 1;
            m_MarginBottom = 1;
            m_totalPages = 1;
            // The array elements are null until Print or Preview replaces the whole array.
            m_UserHeader = new string[MainForm.MAXPLOTPRINTHEADERLINES];
            // A new PrinterSettings refers to the system default printer until Properties sets
            // PrinterName.
            m_PrinterSettings = new PrinterSettings();

        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All four margin boxes share margintoptextbox_KeyPress. Only the
        /// "Current Page" radio button wires CheckedChanged, which also fires when "All" takes the
        /// check from it.
        /// </summary>
        private void InitializeComponent()
        {
            this.priterlabel = new System.Windows.Forms.Label();
            this.printercomboBox = new System.Windows.Forms.ComboBox();
            this.printbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.rangegroupBox = new System.Windows.Forms.GroupBox();
            this.totalPagescomboBox = new System.Windows.Forms.ComboBox();
            this.totalpagelabel = new System.Windows.Forms.Label();
            this.allpageradioButton = new System.Windows.Forms.RadioButton();
            this.currentpageradioButton = new System.Windows.Forms.RadioButton();
            this.MargingroupBox = new System.Windows.Forms.GroupBox();
            this.marginbottomtextBox = new System.Windows.Forms.TextBox();
            this.marginrighttextBox = new System.Windows.Forms.TextBox();
            this.marginletftextBox = new System.Windows.Forms.TextBox();
            this.margintoptextbox = new System.Windows.Forms.TextBox();
            this.previewBtn = new System.Windows.Forms.Button();
            this.propertybtn = new System.Windows.Forms.Button();
            this.plotheaderlabel = new System.Windows.Forms.Label();
            this.plotheadertextBox = new System.Windows.Forms.TextBox();
            this.rangegroupBox.SuspendLayout();
            this.MargingroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // priterlabel
            // 
            this.priterlabel.Location = new System.Drawing.Point(8, 10);
            this.priterlabel.Name = "priterlabel";
            this.priterlabel.Size = new System.Drawing.Size(64, 23);
            this.priterlabel.TabIndex = 0;
            this.priterlabel.Text = "Printer:";
            // 
            // printercomboBox
            // 
            this.printercomboBox.DropDownWidth = 200;
            this.printercomboBox.Location = new System.Drawing.Point(72, 10);
            this.printercomboBox.Name = "printercomboBox";
            this.printercomboBox.Size = new System.Drawing.Size(190, 21);
            this.printercomboBox.TabIndex = 1;
            // 
            // printbtn
            // 
            this.printbtn.Location = new System.Drawing.Point(148, 203);
            this.printbtn.Name = "printbtn";
            this.printbtn.Size = new System.Drawing.Size(75, 23);
            this.printbtn.TabIndex = 2;
            this.printbtn.Text = "Print";
            this.printbtn.Click += new System.EventHandler(this.printbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(251, 203);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 3;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // rangegroupBox
            // 
            this.rangegroupBox.Controls.Add(this.totalPagescomboBox);
            this.rangegroupBox.Controls.Add(this.totalpagelabel);
            this.rangegroupBox.Controls.Add(this.allpageradioButton);
            this.rangegroupBox.Controls.Add(this.currentpageradioButton);
            this.rangegroupBox.Location = new System.Drawing.Point(21, 106);
            this.rangegroupBox.Name = "rangegroupBox";
            this.rangegroupBox.Size = new System.Drawing.Size(152, 90);
            this.rangegroupBox.TabIndex = 4;
            this.rangegroupBox.TabStop = false;
            this.rangegroupBox.Text = "Print Range";
            // 
            // totalPagescomboBox
            // 
            this.totalPagescomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.totalPagescomboBox.Enabled = false;
            this.totalPagescomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "30",
            "40",
            "50"});
            this.totalPagescomboBox.Location = new System.Drawing.Point(90, 67);
            this.totalPagescomboBox.Name = "totalPagescomboBox";
            this.totalPagescomboBox.Size = new System.Drawing.Size(56, 21);
            this.totalPagescomboBox.TabIndex = 3;
            // 
            // totalpagelabel
            // 
            this.totalpagelabel.Enabled = false;
            this.totalpagelabel.Location = new System.Drawing.Point(6, 67);
            this.totalpagelabel.Name = "totalpagelabel";
            this.totalpagelabel.Size = new System.Drawing.Size(80, 16);
            this.totalpagelabel.TabIndex = 2;
            this.totalpagelabel.Text = "Total Pages:";
            // 
            // allpageradioButton
            // 
            this.allpageradioButton.Location = new System.Drawing.Point(6, 43);
            this.allpageradioButton.Name = "allpageradioButton";
            this.allpageradioButton.Size = new System.Drawing.Size(56, 24);
            this.allpageradioButton.TabIndex = 1;
            this.allpageradioButton.Text = "All";
            // 
            // currentpageradioButton
            // 
            this.currentpageradioButton.Checked = true;
            this.currentpageradioButton.Location = new System.Drawing.Point(6, 19);
            this.currentpageradioButton.Name = "currentpageradioButton";
            this.currentpageradioButton.Size = new System.Drawing.Size(104, 24);
            this.currentpageradioButton.TabIndex = 0;
            this.currentpageradioButton.TabStop = true;
            this.currentpageradioButton.Text = "Current Page";
            this.currentpageradioButton.CheckedChanged += new System.EventHandler(this.currentpageradioButton_CheckedChanged);
            // 
            // MargingroupBox
            // 
            this.MargingroupBox.Controls.Add(this.marginbottomtextBox);
            this.MargingroupBox.Controls.Add(this.marginrighttextBox);
            this.MargingroupBox.Controls.Add(this.marginletftextBox);
            this.MargingroupBox.Controls.Add(this.margintoptextbox);
            this.MargingroupBox.Location = new System.Drawing.Point(188, 106);
            this.MargingroupBox.Name = "MargingroupBox";
            this.MargingroupBox.Size = new System.Drawing.Size(152, 90);
            this.MargingroupBox.TabIndex = 6;
            this.MargingroupBox.TabStop = false;
            this.MargingroupBox.Text = "Margin";
            // 
            // marginbottomtextBox
            // 
            this.marginbottomtextBox.Location = new System.Drawing.Point(52, 67);
            this.marginbottomtextBox.Name = "marginbottomtextBox";
            this.marginbottomtextBox.Size = new System.Drawing.Size(48, 20);
            this.marginbottomtextBox.TabIndex = 3;
            this.marginbottomtextBox.Text = "0.5";
            this.marginbottomtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marginbottomtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // marginrighttextBox
            // 
            this.marginrighttextBox.Location = new System.Drawing.Point(92, 43);
            this.marginrighttextBox.Name = "marginrighttextBox";
            this.marginrighttextBox.Size = new System.Drawing.Size(48, 20);
            this.marginrighttextBox.TabIndex = 2;
            this.marginrighttextBox.Text = "0.5";
            this.marginrighttextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marginrighttextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // marginletftextBox
            // 
            this.marginletftextBox.Location = new System.Drawing.Point(12, 43);
            this.marginletftextBox.Name = "marginletftextBox";
            this.marginletftextBox.Size = new System.Drawing.Size(48, 20);
            this.marginletftextBox.TabIndex = 1;
            this.marginletftextBox.Text = "0.5";
            this.marginletftextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marginletftextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // margintoptextbox
            // 
            this.margintoptextbox.Location = new System.Drawing.Point(52, 19);
            this.margintoptextbox.Name = "margintoptextbox";
            this.margintoptextbox.Size = new System.Drawing.Size(48, 20);
            this.margintoptextbox.TabIndex = 0;
            this.margintoptextbox.Text = "0.5";
            this.margintoptextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.margintoptextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.margintoptextbox_KeyPress);
            // 
            // previewBtn
            // 
            this.previewBtn.Location = new System.Drawing.Point(45, 203);
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Size = new System.Drawing.Size(75, 23);
            this.previewBtn.TabIndex = 7;
            this.previewBtn.Text = "Preview";
            this.previewBtn.Click += new System.EventHandler(this.previewBtn_Click);
            // 
            // propertybtn
            // 
            this.propertybtn.Location = new System.Drawing.Point(268, 10);
            this.propertybtn.Name = "propertybtn";
            this.propertybtn.Size = new System.Drawing.Size(83, 23);
            this.propertybtn.TabIndex = 8;
            this.propertybtn.Text = "Properties";
            this.propertybtn.Click += new System.EventHandler(this.propertybtn_Click);
            // 
            // plotheaderlabel
            // 
            this.plotheaderlabel.AutoSize = true;
            this.plotheaderlabel.Location = new System.Drawing.Point(8, 42);
            this.plotheaderlabel.Name = "plotheaderlabel";
            this.plotheaderlabel.Size = new System.Drawing.Size(149, 13);
            this.plotheaderlabel.TabIndex = 9;
            this.plotheaderlabel.Text = "Header: (Maximum three lines)";
            // 
            // plotheadertextBox
            // 
            this.plotheadertextBox.Location = new System.Drawing.Point(138, 37);
            this.plotheadertextBox.Multiline = true;
            this.plotheadertextBox.Name = "plotheadertextBox";
            this.plotheadertextBox.Size = new System.Drawing.Size(213, 63);
            this.plotheadertextBox.TabIndex = 10;
            this.plotheadertextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plotheadertextBox_KeyPress);
            // 
            // PrintDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 229);
            this.Controls.Add(this.plotheadertextBox);
            this.Controls.Add(this.plotheaderlabel);
            this.Controls.Add(this.propertybtn);
            this.Controls.Add(this.previewBtn);
            this.Controls.Add(this.MargingroupBox);
            this.Controls.Add(this.rangegroupBox);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.printbtn);
            this.Controls.Add(this.printercomboBox);
            this.Controls.Add(this.priterlabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.PrintDlg_Load);
            this.rangegroupBox.ResumeLayout(false);
            this.MargingroupBox.ResumeLayout(false);
            this.MargingroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs once when the form loads. Any exception, including one from a null m_MainFormPlot,
        /// is shown in a message box and the dialog stays open with whatever was filled so far.
        /// </summary>
        private void PrintDlg_Load(object sender, EventArgs e)
        {
            int i;
            try
            {
                // Installed printers are added by name in the order the system lists them.
                foreach (string fPrinterName in PrinterSettings.InstalledPrinters)
                {
                    printercomboBox.Items.Add(fPrinterName);
                }

                // With no printers installed nothing is selected, so SelectedItem stays null for
                // Print and Preview.
                if (printercomboBox.Items.Count > 0)
                {
                    // A printer name saved in MainForm takes precedence over the plot's own print
                    // dialog printer. If no installed printer matches, nothing is selected.
                    if (MainForm.m_PrinterName != "")
                    {
                        // Names are matched with exact, case-sensitive string equality, and the
                        // first match wins.
                        for (i = 0; i < printercomboBox.Items.Count; i++)
                        {
                            if ((String)printercomboBox.Items[i] == MainForm.m_PrinterName)
                            {
                                printercomboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (i = 0; i < printercomboBox.Items.Count; i++)
                        {
                            // Falls back to the printer last used by the plot library's own print
                            // dialog.
                            if ((String)printercomboBox.Items[i] == m_MainFormPlot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName)
                            {
                                printercomboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                }

                // Index 0 is the "1" entry, so the page count always has a selection after Load.
                totalPagescomboBox.SelectedIndex = 0;

                // For example, stored entries {"A","",""} are appended as "A\r\n\r\n", whose Lines
                // are {"A","",""}; the trim below turns them into {"A",""}.
                plotheadertextBox.Clear();
                // Stored header lines are joined with a newline between entries but not after the
                // last, so n entries give n lines in the box.
                for (i = 0; i < MainForm.m_PlotPrintHeader.Length; i++)
                {
                    plotheadertextBox.AppendText(MainForm.m_PlotPrintHeader[i]);
                    if (i < (MainForm.m_PlotPrintHeader.Length - 1)) plotheadertextBox.AppendText(Environment.NewLine);
                }

                plotheadertextBox.Lines = ReturnLastEmptyArray(plotheadertextBox.Lines);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Returns a new array with the source's entries minus at most one trailing empty string.
        /// The source array is not changed, and a null source throws.
        /// </summary>
        private string[] ReturnLastEmptyArray(string[] sourceArray)
        {
            int i;
            int ArrayLength;
            ArrayLength = sourceArray.Length;
            // At most one trailing empty entry is removed. {"A","B",""} becomes {"A","B"},
            // {"A","",""} becomes {"A",""}, and an empty array stays empty.
            if (ArrayLength > 0 && sourceArray[sourceArray.Length - 1] == "") ArrayLength = ArrayLength - 1;
            // Copying into a fresh array lets callers assign the result back to TextBox.Lines.
            string[] returnArray = new string[ArrayLength];
            for (i = 0; i < returnArray.Length; i++)
            {
                returnArray[i] = sourceArray[i];
            }
            return returnArray;
        }

        /// <summary>
        /// Reads every choice into the public fields and closes. It does not print and does not
        /// write the header or printer name into MainForm; the caller reads the fields after a
        /// DialogResult of OK.
        /// </summary>
        private void printbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedItem gives a null m_PrinterName.
                m_PrinterName = (string)printercomboBox.SelectedItem;
                // InvariantCulture makes '.' the decimal separator whatever the Windows locale,
                // matching the only separator the margin boxes accept.
                m_MarginTop = Double.Parse(margintoptextbox.Text.Trim(), CultureInfo.InvariantCulture);
                m_MarginBottom = Double.Parse(marginbottomtextBox.Text.Trim(), CultureInfo.InvariantCulture);
                m_MarginLeft = Double.Parse(marginletftextBox.Text.Trim(), CultureInfo.InvariantCulture);
                m_MarginRight = Double.Parse(marginrighttextBox.Text.Trim(), CultureInfo.InvariantCulture);

                // An empty saved orientation sets m_PrinterSettings to portrait and the plot to
                // landscape. LANDSCAPE sets both to landscape, and any other value sets both to
                // portrait.
                if (MainForm.m_PrinterOrientation == "")
                {
                    m_PrinterSettings.DefaultPageSettings.Landscape = false;
                    m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poLandscape;
                }
                else
                {
                    if (MainForm.m_PrinterOrientation == MainForm.LANDSCAPE)
                    {
                        m_PrinterSettings.DefaultPageSettings.Landscape = true;
                        m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poLandscape;
                    }
                    else
                    {
                        m_PrinterSettings.DefaultPageSettings.Landscape = false;
                        m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poPortrait;
                    }
                }

                // The paper is stored as the upper-cased ToString of the PaperSize, the form
                // Properties matches against.
                MainForm.m_PaperSelection = m_PrinterSettings.DefaultPageSettings.PaperSize.ToString().ToUpper();

                // The list offers at most 50 pages, which fits a byte.
                m_totalPages = byte.Parse((string)totalPagescomboBox.SelectedItem);

                // The trimmed lines are written back to the box as well as into m_UserHeader.
                plotheadertextBox.Lines = ReturnLastEmptyArray(plotheadertextBox.Lines);

                m_UserHeader = plotheadertextBox.Lines;

                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
            // This also runs after a parse failure. DialogResult is then not OK, so the caller
            // sees the dialog close without accepting.
            this.Close();
        }

        /// <summary>
        /// Shared KeyPress filter for the four margin boxes. Setting e.Handled to true discards the
        /// typed character.
        /// </summary>
        private void margintoptextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits, backspace and a single '.' are accepted. A dot is refused once the
                // text already splits into two parts: "0.5" gives {"0","5"}, so a second dot is
                // blocked, while "12" gives {"12"}, so one dot is allowed.
                if (e.KeyChar == '.')
                {
                    String strText = ((TextBox)sender).Text.Trim();
                    String[] strproVer = strText.Split('.');
                    if (strproVer.Length >= 2)
                    {
                        e.Handled = true;
                    }
                    // An allowed dot leaves Handled false and skips the digit check below.
                    return;
                }
                // Backspace is char 8. Any other character that is not a number, such as '-' or
                // ',', is discarded.
                if (!Char.IsNumber(e.KeyChar) && (e.KeyChar != (char)8))
                {
                    e.Handled = true;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the page-count label and list in step with the "All" button.
        /// </summary>
        private void currentpageradioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share a group box, so this handler fires on every switch
            // between them. The page count is only editable while "All" is selected.
            totalpagelabel.Enabled = allpageradioButton.Checked;
            totalPagescomboBox.Enabled = allpageradioButton.Checked;
        }

        /// <summary>
        /// Closes with DialogResult.Cancel, so the caller ignores the public fields.
        /// </summary>
        private void cancelbtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Loads the dialog captions from LANGUAGE.csv in the application folder, using fixed row
        /// numbers. Any failure, such as a missing file or a short row, is swallowed and leaves the
        /// remaining captions unchanged.
        /// </summary>
        public void PringDlgLanguageChange()
        {

            try
            {
                var fs = new FileStream(MainForm.AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                var MyReader = new StreamReader(MainForm.AppPath + @"\LANGUAGE.csv", Encoding.Default);

                // The counter starts at 1 so that it matches the file's row numbers.
                int lines = 1;
                string line_buf;

                string header = "";
                string userDefinedHeader = "";

                while ((line_buf = MyReader.ReadLine()) != null)
                {
                    string[] str;
                    string langcode = "";

                    // Rows are counted from 1, and rows before 39 are not split. Blank rows from
                    // 39 on still advance the count, so case numbers always equal file row
                    // numbers.
                    if (lines >= 39)
                    {
                        if (line_buf == "")
                        {
                            lines++;
                            continue;
                        }
                        // Fields are split on every comma, so a caption that contains a comma
                        // shifts the later columns.
                        str = line_buf.Split(',');
                        // Each row is comma-separated with one column per language;
                        // LanguageSelected picks the column.
                        langcode = str[MainForm.m_LanguageS.LanguageSelected];
                    }

                    switch (lines)
                    {
                        // Row 39 supplies the same text for both the window title and the Print
                        // button.
                        case 39:
                            this.Text = langcode;
                            printbtn.Text = langcode;
                            break;
                        case 133:
                            cancelbtn.Text = langcode;
                            break;
                        case 160:
                            string[] str1 = langcode.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // The caption in row 160 must hold at least two space-separated words,
                            // and only the second becomes the Preview caption. Runs of spaces do
                            // not shift the words because empty entries are dropped.
                            previewBtn.Text = str1[1];
                            break;
                        case 316:
                            priterlabel.Text = langcode;
                            break;
                        case 317:
                            rangegroupBox.Text = langcode;
                            break;
                        case 318:
                            currentpageradioButton.Text = langcode;
                            break;
                        case 319:
                            allpageradioButton.Text = langcode;
                            break;
                        case 320:
                            totalpagelabel.Text = langcode;
                            break;
                        case 321:
                            MargingroupBox.Text = langcode;
                            break;
                        case 422:
                            propertybtn.Text = langcode;
                            break;
                        // Rows 485 and 486 are only collected here and are combined into the
                        // header label after the loop.
                        case 485:
                            header = langcode;
                            break;
                        case 486:
                            userDefinedHeader = langcode;
                            break;
                        default:
                            break;
                    }

                    lines++;
                    // Reading stops after row 486, the last caption this dialog uses.
                    if (lines >= 487) break;
                }

                // This is only reached when the whole read succeeds. A failure earlier leaves the
                // captions set so far and the designer texts for the rest.
                plotheaderlabel.Text = header + ":" + Environment.NewLine + "(" + userDefinedHeader + ")";

                if (fs != null) fs.Close();
                if (MyReader != null) MyReader.Close();
            }
            catch { }
        }

        /// <summary>
        /// Applies the dialog's choices to the plot, MainForm and the shared print struct, stamps
        /// the info labels, runs the plot's print preview and then saves setups. Unlike Print, it
        /// changes shared state and does not close the dialog.
        /// </summary>
        private void previewBtn_Click(object sender, EventArgs e)
        {
            // This flag is set before the margins are parsed, so it stays true even when a parse
            // error returns early.
            MainForm.m_PrintPreviewFromPrintButton = true;
            // Stretch-fit sizing is set on every preview, whatever sizing style the plot had
            // before.
            m_MainFormPlot.PrintAdapter.SizingStyle = PlotPrintSizingStyle.pzStretchFit;
            try
            {
                // Margins go straight into the PrintAdapter. Only a FormatException, such as an
                // empty box, is caught, and it stops the preview before anything else changes.
                m_MainFormPlot.PrintAdapter.MarginBottom = Double.Parse(marginbottomtextBox.Text.Trim(), CultureInfo.InvariantCulture);
                m_MainFormPlot.PrintAdapter.MarginTop = Double.Parse(margintoptextbox.Text.Trim(), CultureInfo.InvariantCulture);
                m_MainFormPlot.PrintAdapter.MarginLeft = Double.Parse(marginletftextBox.Text.Trim(), CultureInfo.InvariantCulture);
                m_MainFormPlot.PrintAdapter.MarginRight = Double.Parse(marginrighttextBox.Text.Trim(), CultureInfo.InvariantCulture);
            }
            catch (FormatException err)
            {
                MessageBox.Show(err.Message);
                return;
            }

            // Trimming the trailing empty line keeps a final Enter from adding a blank header
            // line.
            plotheadertextBox.Lines = ReturnLastEmptyArray(plotheadertextBox.Lines);

            m_UserHeader = plotheadertextBox.Lines;

            int i;
            // Every slot is cleared first so that lines from a longer earlier header do not
            // survive a shorter new one.
            for (i = 0; i < MainForm.m_PlotPrintHeader.Length; i++) MainForm.m_PlotPrintHeader[i] = "";

            // Each header line goes into the MainForm slot with the same index.
            for (i = 0; i < m_UserHeader.Length; i++)
            {
                MainForm.m_PlotPrintHeader[i] = m_UserHeader[i];
            }
            // Storing the printer in MainForm makes the next Load preselect it.
            m_PrinterName = (string)printercomboBox.SelectedItem;
            MainForm.m_PrinterName = m_PrinterName;
            // Same orientation rules as Print: empty gives a portrait m_PrinterSettings with a
            // landscape plot.
            if (MainForm.m_PrinterOrientation == "")
            {
                m_PrinterSettings.DefaultPageSettings.Landscape = false;
                m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poLandscape;
            }
            else
            {
                if (MainForm.m_PrinterOrientation == MainForm.LANDSCAPE)
                {
                    m_PrinterSettings.DefaultPageSettings.Landscape = true;
                    m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poLandscape;
                }
                else
                {
                    m_PrinterSettings.DefaultPageSettings.Landscape = false;
                    m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poPortrait;
                }
            }

            MainForm.m_PaperSelection = m_PrinterSettings.DefaultPageSettings.PaperSize.ToString().ToUpper();

            // The plot's print dialog settings carry the printer name, so the preview targets the
            // chosen printer.
            m_MainFormPlot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName = (string)printercomboBox.SelectedItem;

            // Preview uses the printer and settings set here without showing the library's own
            // print dialog.
            m_MainFormPlot.PrintAdapter.ShowPrintDialog = false;

            // The page range reaches the printing code through MainForm's shared struct, not
            // through this dialog's fields.
            MainForm.m_PlotPrintStuct.currentPage = currentpageradioButton.Checked;
            // Safe to parse because Load selected index 0 and the list is a DropDownList of
            // numbers up to 50.
            MainForm.m_PlotPrintStuct.totalPages = byte.Parse((string)totalPagescomboBox.SelectedItem);

            ((PlotObject)m_MainFormPlot.Labels[0]).Visible = true;
            ((PlotObject)m_MainFormPlot.Labels[1]).Visible = true;

            // The X axis holds OLE Automation date values, so its minimum is the start of the
            // plotted data.
            DateTime dStart = DateTime.FromOADate(((PlotAxis)m_MainFormPlot.XAxes[0]).Min);
            // The date text comes from MainForm's formatter, and only the date part of the axis
            // minimum is shown here.
            String m_StartDateS = MainForm.ReturnCorrectDateFormat(dStart);

            // Label 0 starts with the data date and unit tag, followed by a blank line.
            String str = "Data Date:          " + m_StartDateS + "                       Unit Tag: " + MainForm.m_MaxMinChannelS.UnitTag + "\r\n\r\n";

            m_MainFormPlot.Labels[0].Text = str;

            // Label 1 holds the header lines joined with CRLF and has no trailing line break.
            m_MainFormPlot.Labels[1].Text = "";
            for (i = 0; i < m_UserHeader.Length; i++)
            {
                m_MainFormPlot.Labels[1].Text += m_UserHeader[i];
                if (i < m_UserHeader.Length - 1) m_MainFormPlot.Labels[1].Text += "\r\n";
            }

            // The signature block is inserted between the date line and the file line only when
            // NeedPrint is set.
            if (MainForm.m_PrintSignature.NeedPrint)
            {
                str = "";
                // An empty first name is printed as "Admin".
                if (MainForm.m_PrintSignature.User_FirstName == "") str += "Printed By:          Admin";
                else str += "Printed By:          " + MainForm.m_PrintSignature.User_FirstName + " " + MainForm.m_PrintSignature.User_LastName;
                // D2 pads each time part to two digits: 9:05:03 becomes "09:05:03".
                str += "\r\nPrinted Date:      " + MainForm.ReturnCorrectDateFormat(MainForm.m_PrintSignature.PrintDT) + " " + MainForm.m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" + MainForm.m_PrintSignature.PrintDT.Minute.ToString("D2") + ":" + MainForm.m_PrintSignature.PrintDT.Second.ToString("D2");


                // The reason is printed as stored, with no default for an empty value.
                str += "\r\nReason:              " + MainForm.m_PrintSignature.Reason;
                str += "\r\n";
                m_MainFormPlot.Labels[0].Text += str;
            }

            // The file name is always the last line of label 0.
            m_MainFormPlot.Labels[0].Text += "File:                     " + MainForm.m_MaxMinChannelS.FileName;

            // The stamp and header labels are visible only around this call, so they appear in the
            // preview and printout but not on the on-screen plot.
            m_MainFormPlot.ToolBarAdapter.DoButtonClickPrintPreview();

            ((PlotObject)m_MainFormPlot.Labels[0]).Visible = false;
            ((PlotObject)m_MainFormPlot.Labels[1]).Visible = false;
            // Saves MainForm's settings, including the printer name and header lines set above,
            // after the preview call returns.
            MainForm.WriteSetups();
        }

        /// <summary>
        /// Opens the driver's properties dialog for the selected printer, first seeded with the
        /// saved orientation and paper. Any exception is swallowed, and the saved orientation and
        /// paper then stay as they were.
        /// </summary>
        private void propertybtn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The driver dialog applies to this printer; PaperSizes below lists this printer's
                // papers.
                m_PrinterSettings.PrinterName = (string)printercomboBox.SelectedItem;
                // An empty saved orientation is treated as portrait here.
                if (MainForm.m_PrinterOrientation == "")
                {
                    m_PrinterSettings.DefaultPageSettings.Landscape = false;
                }
                else if (MainForm.m_PrinterOrientation == MainForm.LANDSCAPE)
                {
                    m_PrinterSettings.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    m_PrinterSettings.DefaultPageSettings.Landscape = false;
                }
                // Paper is matched on its upper-cased ToString, the same form stored in
                // m_PaperSelection, so the driver dialog opens on the last chosen paper.
                for (int i = 0; i < m_PrinterSettings.PaperSizes.Count; i++)
                {
                    if (m_PrinterSettings.PaperSizes[i].ToString().ToUpper() == MainForm.m_PaperSelection)
                    {
                        m_PrinterSettings.DefaultPageSettings.PaperSize = m_PrinterSettings.PaperSizes[i];
                        break;
                    }
                }

                // The settings change only if the user accepts the driver dialog. After a Cancel,
                // the values seeded above are written back unchanged.
                OpenPrinterPropertiesDialog(m_PrinterSettings, this.Handle);
                // Orientation and paper picked in the driver dialog are written back to the plot
                // and to MainForm for the next print.
                if (m_PrinterSettings.DefaultPageSettings.Landscape)
                {
                    m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poLandscape;
                    MainForm.m_PrinterOrientation = MainForm.LANDSCAPE;
                }
                else
                {
                    m_MainFormPlot.PrintAdapter.Orientation = Iocomp.Types.PrintOrientation.poPortrait;
                    MainForm.m_PrinterOrientation = MainForm.PORTRAIT;
                }
                // Stored in the same upper-cased form that the loop above matches on.
                MainForm.m_PaperSelection = m_PrinterSettings.DefaultPageSettings.PaperSize.ToString().ToUpper();
            }
            catch
            {
            }
            // The cursor is restored even when the properties dialog throws, because the catch
            // above swallows the error.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Gets the DEVMODE for the printer's default page settings, has the driver edit it in its
        /// own dialog, and copies the result back on OK. pHandle is not used; the dialog is
        /// parented to this form's handle. Exceptions are swallowed, so printerSettings stays as it
        /// was.
        /// </summary>
        private void OpenPrinterPropertiesDialog(PrinterSettings printerSettings, IntPtr pHandle)
        {
            try
            {
                // GetHdevmode returns a global memory handle that the caller owns. It is locked
                // only for the two DocumentProperties calls and released with GlobalFree at the
                // end.
                IntPtr hDevMode = printerSettings.GetHdevmode(printerSettings.DefaultPageSettings);
                IntPtr pDevMode = GlobalLock(hDevMode);

                // With fMode 0 the call only returns the byte size of the driver's full DEVMODE.
                // That size can exceed the public structure because of driver-private data, so the
                // buffer below is sized from it rather than from a fixed struct.
                int sizeNeeded = DocumentProperties(this.Handle,
                  IntPtr.Zero,
                  printerSettings.PrinterName,
                  IntPtr.Zero,
                  pDevMode,
                  0);

                // The output buffer is a separate allocation, so pDevMode is only read.
                IntPtr devModeData = Marshal.AllocHGlobal(sizeNeeded);
                // fMode 14 is DM_OUT_BUFFER (2) | DM_IN_PROMPT (4) | DM_IN_BUFFER (8). It seeds
                // the driver's own dialog with pDevMode, shows it, and writes the user's result
                // into devModeData.
                int dialogResult = DocumentProperties(this.Handle,
                IntPtr.Zero,
                printerSettings.PrinterName,
                devModeData,
                pDevMode,
                14);

                // Unlocked after both driver calls have finished reading pDevMode.
                GlobalUnlock(hDevMode);

                // Both the printer and its default page settings take the edited DEVMODE, so
                // orientation and paper chosen in the driver dialog show up in
                // DefaultPageSettings.
                // The result is 1 (IDOK) only when the user accepts the driver dialog.
                if (dialogResult == 1)
                {
                    // SetHdevmode copies the DEVMODE contents, so both buffers can be freed
                    // afterwards.
                    printerSettings.SetHdevmode(devModeData);
                    printerSettings.DefaultPageSettings.SetHdevmode(devModeData);
                }

                // Both buffers are freed whether or not the user accepted.
                GlobalFree(hDevMode);
                Marshal.FreeHGlobal(devModeData);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Limits typing in the multi-line header box. Only keystrokes are checked, and backspace
        /// always passes so that extra lines can still be deleted.
        /// </summary>
        private void plotheadertextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox fTextBox = (TextBox)sender;
            try
            {
                // Lines reflects the text before the current key is applied.
                String[] strlines = fTextBox.Lines;
                // Once the box holds MAXPLOTPRINTHEADERLINES + 1 lines, every key except backspace
                // is refused. The extra line is the empty one left by a final Enter, which
                // ReturnLastEmptyArray drops. With a limit of 3 this means a 4th, empty line is
                // allowed and typing on it is blocked.
                if ((strlines.Length >= MainForm.MAXPLOTPRINTHEADERLINES + 1) &&
                    (e.KeyChar != (char)8))
                {
                    e.Handled = true;
                    return;
                }
            }
            catch
            {
            }
        }

    }
}
