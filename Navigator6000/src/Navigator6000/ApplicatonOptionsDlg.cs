/*
 * An options dialog that reads user preferences from a current-user registry key into the static
 * fields of MainForm and into its own radio buttons, combo boxes and text boxes. It can also
 * relabel its controls from a language CSV file. The Load handler does all the reading, with one
 * setting per try/catch, so each missing or malformed value falls back to its own default without
 * affecting the others. LanguageChange maps fixed CSV line numbers to controls, and can run any
 * time after construction because the controls exist once InitializeComponent returns. Nothing
 * here writes settings back; OK and Cancel only set DialogResult and close, and the public
 * controls carry the user's choices out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Navigator6000
{
    public class ApplicatonOptionsDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label decimallabel;
        public System.Windows.Forms.ComboBox decimalcomboBox;
        public System.Windows.Forms.GroupBox autoScalegroupBox;
        public System.Windows.Forms.RadioButton autoscaleNoBtn;
        public System.Windows.Forms.RadioButton autoscaleYesBtn;
        public System.Windows.Forms.GroupBox rememberDirgroupBox;
        public System.Windows.Forms.RadioButton rememberDirNoBtn;
        public System.Windows.Forms.RadioButton rememberDirYesBtn;
        public System.Windows.Forms.GroupBox channelLabelgroupBox;
        public System.Windows.Forms.RadioButton chanNumBtn;
        public System.Windows.Forms.RadioButton chanTagBtn;
        public System.Windows.Forms.Button okbtn;
        public System.Windows.Forms.Button cancelbtn;
        public System.Windows.Forms.GroupBox cursorgroupBox;
        public System.Windows.Forms.RadioButton snapToPtNoBtn;
        public System.Windows.Forms.RadioButton snapToPtYesBtn;
        public System.Windows.Forms.Label activityloglabel;
        public System.Windows.Forms.TextBox activitylogtextBox;
        public System.Windows.Forms.Button activitylogbtn;
        public System.Windows.Forms.Label dateformatlabel;
        public System.Windows.Forms.ComboBox dateformatcomboBox;
        public System.Windows.Forms.GroupBox communicationgroupBox;
        public System.Windows.Forms.RadioButton modbusbtn;
        public System.Windows.Forms.RadioButton OPCbtn;
        public System.Windows.Forms.Label maxfilesizelabel;
        public System.Windows.Forms.ComboBox maxfilesizebox;
        public System.Windows.Forms.GroupBox mktgroupBox;
        public System.Windows.Forms.TextBox gastextBox;
        public System.Windows.Forms.Label gaslabel;
        public System.Windows.Forms.TextBox heatactivationtextBox;
        public System.Windows.Forms.Label heatactivationlabel;
        private System.Windows.Forms.TabControl optiontabControl;
        public System.Windows.Forms.TabPage generaltabPage;
        public System.Windows.Forms.TabPage mkttabPage;
        public System.Windows.Forms.GroupBox multicursorgroupBox;
        public System.Windows.Forms.RadioButton multicursornobtn;
        public System.Windows.Forms.RadioButton multicursoryesbtn;

        /// <summary>
        /// Subkey path opened under the current-user hive in the Load handler; every setting is
        /// read as a named value of this one key.
        /// </summary>
        String m_ProductName = "Software\\Exhibitor";

        /// <summary>
        /// Only builds the controls; captions keep their designer text until LanguageChange is
        /// called, and saved settings are loaded later by the Load event.
        /// </summary>
        public ApplicatonOptionsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores nothing; the chosen values stay readable through the public controls after the
        /// dialog closes.
        /// </summary>
        private void okbtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelbtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public void LanguageChange()
        {
            // Any exception, such as a FileNotFoundException from a missing file or an
            // IndexOutOfRangeException from a row with too few columns, ends the pass silently,
            // and captions already changed keep their new text.
            try
            {
                // If the file exit, change the language the forms
                FileStream f1 = new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                // f1 is opened first with FileMode.Open, so a missing file throws before any
                // caption changes; because it shares read access, this second read-only open of
                // the same path can succeed.
                StreamReader sr = new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                string line;
                // cnt is the 1-based number of the line just read, and it is used directly as the
                // key in the switch below.
                int cnt = 1;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] words;
                    string Value = "";

                    if (cnt >= 13)
                    {
                        // A blank line still counts as a line number, so empty rows do not shift
                        // the numbering of later rows.
                        if (line == "")
                        {
                            cnt++;
                            continue;
                        }
                        words = line.Split(',');
                        // The column index is the selected language; for example, with
                        // LanguageSelected 1, a row 15 of "Yes,Oui" yields "Oui". A row with fewer
                        // fields than that index throws and ends the whole pass.
                        Value = words[MainForm.m_LanguageS.LanguageSelected];
                    }
                    switch (cnt)
                    {
                        case 13:
                            this.decimallabel.Text = Value;
                            break;
                        case 14:
                            this.autoScalegroupBox.Text = Value;
                            break;
                        case 15:
                            this.autoscaleYesBtn.Text = Value;
                            // One row supplies the caption for all four Yes buttons, and row 16
                            // does the same for all four No buttons.
                            this.rememberDirYesBtn.Text = Value;
                            this.snapToPtYesBtn.Text = Value;
                            this.multicursoryesbtn.Text = Value;
                            break;
                        case 16:
                            this.autoscaleNoBtn.Text = Value;
                            this.rememberDirNoBtn.Text = Value;
                            this.snapToPtNoBtn.Text = Value;
                            this.multicursornobtn.Text = Value;
                            break;
                        case 21:
                            this.rememberDirgroupBox.Text = Value;
                            break;
                        case 133:
                            this.cancelbtn.Text = Value;
                            break;
                        case 143:
                            this.okbtn.Text = Value;
                            break;
                        case 150:
                            this.Text = Value;
                            break;
                        case 261:
                            this.generaltabPage.Text = Value;
                            break;
                        case 262:
                            this.mkttabPage.Text = Value;
                            this.mktgroupBox.Text = Value;
                            break;
                        case 268:
                            this.heatactivationlabel.Text = Value;
                            break;
                        case 269:
                            this.gaslabel.Text = Value;
                            break;
                        case 307:
                            this.channelLabelgroupBox.Text = Value;
                            break;
                        case 308:
                            this.chanTagBtn.Text = Value;
                            break;
                        case 309:
                            this.chanNumBtn.Text = Value;
                            break;
                        case 310:
                            this.cursorgroupBox.Text = Value;
                            break;
                        case 313:
                            this.communicationgroupBox.Text = Value;
                            break;
                        case 314:
                            // Rows 314, 324 and 429 get a colon appended, matching the designer
                            // captions of these labels.
                            this.activityloglabel.Text = Value + ":";
                            break;
                        case 315:
                            this.OPCbtn.Text = Value;
                            break;
                        case 324:
                            this.maxfilesizelabel.Text = Value + ":";
                            break;
                        case 429:
                            this.dateformatlabel.Text = Value + ":";
                            break;
                        case 473:
                            this.modbusbtn.Text = Value;
                            break;
                        case 483:
                            this.multicursorgroupBox.Text = Value;
                            break;

                    }
                    cnt++;
                    // 483 is the highest row the switch uses, so reading stops once it has been
                    // handled instead of scanning the rest of the file.
                    if (cnt >= 484)
                        break;
                }
                if (f1 != null)
                    f1.Close();
                if (sr != null)
                    sr.Close();
            }
            catch
            {
            }
        }

        private void ApplicatonOptionsDlg_Load(object sender, EventArgs e)
        {
            // When MainForm.m_PluseVersion is set, the communication choice is hidden, but its
            // buttons are still set below from the registry.
            if (MainForm.m_PluseVersion)
                this.communicationgroupBox.Visible = false;
            RegistryKey hKLM = Registry.CurrentUser;
            // If the subkey is absent, OpenSubKey returns null; every GetValue below then throws
            // NullReferenceException, so each setting takes its catch default, and the null check
            // at the end skips Close. The key is opened read-only.
            RegistryKey hKCU = hKLM.OpenSubKey(m_ProductName);
            String KeyVal;
            try
            {
                KeyVal = (String)hKCU.GetValue("RememberDirectory");
                // Values are stored as strings, and only the exact text "True" turns a flag on; a
                // missing value, "true" or any other text means off. The AutoScale, SnapToPoint
                // and ShowMultiCursor blocks follow the same rule.
                if (KeyVal == "True")
                {
                    MainForm.m_RememberDirectory = true;
                    this.rememberDirYesBtn.Checked = true;
                    this.rememberDirNoBtn.Checked = false;
                }
                else
                {
                    MainForm.m_RememberDirectory = false;
                    this.rememberDirYesBtn.Checked = false;
                    this.rememberDirNoBtn.Checked = true;
                }
            }
            catch
            {
                MainForm.m_RememberDirectory = false;
                this.rememberDirYesBtn.Checked = false;
                this.rememberDirNoBtn.Checked = true;
            }

            try
            {
                KeyVal = (String)hKCU.GetValue("Decimals");
                // Int32.Parse throws on a missing (null) or non-numeric value, which gives the
                // default of 5.
                MainForm.Decimals = Int32.Parse(KeyVal);
            }
            catch
            {
                MainForm.Decimals = 5;
            }
            // The combo items are "0" to "5", so the index equals the decimal count; any other
            // number, such as 7 or -1, shows index 5 while MainForm.Decimals keeps the stored
            // value.
            if (MainForm.Decimals == 0)
                this.decimalcomboBox.SelectedIndex = 0;
            else if (MainForm.Decimals == 1)
                this.decimalcomboBox.SelectedIndex = 1;
            else if (MainForm.Decimals == 2)
                this.decimalcomboBox.SelectedIndex = 2;
            else if (MainForm.Decimals == 3)
                this.decimalcomboBox.SelectedIndex = 3;
            else if (MainForm.Decimals == 4)
                this.decimalcomboBox.SelectedIndex = 4;
            else
                this.decimalcomboBox.SelectedIndex = 5;

            try
            {
                KeyVal = (String)hKCU.GetValue("ChannelLabel");
                // A missing value leaves MainForm.m_ChanLabel as it was; only "PointTag" selects
                // the tag button, and every other string selects channel number.
                if (KeyVal != null)
                    MainForm.m_ChanLabel = KeyVal;
                if (MainForm.m_ChanLabel == "PointTag")
                {
                    this.chanTagBtn.Checked = true;
                    this.chanNumBtn.Checked = false;
                }
                else
                {
                    this.chanTagBtn.Checked = false;
                    this.chanNumBtn.Checked = true;
                }
            }
            catch
            {
                // The exception fallback prefers point tags, unlike the designer default, which
                // checks the channel-number button.
                MainForm.m_ChanLabel = "PointTag";
                this.chanTagBtn.Checked = true;
                this.chanNumBtn.Checked = false;
            }

            try
            {
                KeyVal = (String)hKCU.GetValue("AutoScale");
                if (KeyVal == "True")
                {
                    MainForm.m_AutoScale = true;
                    this.autoscaleYesBtn.Checked = true;
                    this.autoscaleNoBtn.Checked = false;
                }
                else
                {
                    MainForm.m_AutoScale = false;
                    this.autoscaleYesBtn.Checked = false;
                    this.autoscaleNoBtn.Checked = true;
                }
            }
            catch
            {
                MainForm.m_AutoScale = false;
                this.autoscaleYesBtn.Checked = false;
                this.autoscaleNoBtn.Checked = true;
            }

            try
            {
                KeyVal = (String)hKCU.GetValue("SnapToPoint");
                if (KeyVal == "True")
                {
                    MainForm.m_SnapToPoint = true;
                    this.snapToPtYesBtn.Checked = true;
                    this.snapToPtNoBtn.Checked = false;
                }
                else
                {
                    MainForm.m_SnapToPoint = false;
                    this.snapToPtYesBtn.Checked = false;
                    this.snapToPtNoBtn.Checked = true;
                }
            }
            catch
            {
                MainForm.m_SnapToPoint = false;
                this.snapToPtYesBtn.Checked = false;
                this.snapToPtNoBtn.Checked = true;
            }
            try
            {
                KeyVal = (String)hKCU.GetValue("ActivityLogLocation");
                if (KeyVal != null)
                {
                    MainForm.m_ActivityLogLocation = KeyVal;
                    this.activitylogtextBox.Text = KeyVal;
                }
                else
                {
                    MainForm.m_ActivityLogLocation = "";
                    this.activitylogtextBox.Text = "";
                }
            }
            catch
            {
                MainForm.m_ActivityLogLocation = "";
                this.activitylogtextBox.Text = "";
            }
            try
            {
                KeyVal = (String)hKCU.GetValue("DateFormat");
                if (KeyVal != null)
                {
                    MainForm.m_DateFormat = KeyVal;
                    this.dateformatcomboBox.SelectedItem = KeyVal;
                }
                else
                {
                    MainForm.m_DateFormat = MainForm.MMDDFormat;
                    this.dateformatcomboBox.SelectedItem = MainForm.MMDDFormat;
                }
            }
            catch
            {
                MainForm.m_DateFormat = MainForm.MMDDFormat;
                this.dateformatcomboBox.SelectedItem = MainForm.MMDDFormat;
            }
            try
            {
                KeyVal = (String)hKCU.GetValue("Communication");
                if (KeyVal != null)
                {
                    MainForm.m_ClientUsed = KeyVal;
                }
                else
                    MainForm.m_ClientUsed = "MODBUS";
            }
            catch
            {
                MainForm.m_ClientUsed = "MODBUS";
            }

            // Only the stored string "NORDY" checks the OPC button; "MODBUS", a missing value or
            // anything else checks Modbus.
            if (MainForm.m_ClientUsed == "NORDY")
            {
                this.OPCbtn.Checked = true;
                this.modbusbtn.Checked = false;
            }
            else
            {
                this.OPCbtn.Checked = false;
                this.modbusbtn.Checked = true;
            }
            try
            {
                // There is no null check here, so a missing value stores null in
                // MainForm.m_MaxFileSize; only an exception, such as a missing key, gives "1M".
                KeyVal = (String)hKCU.GetValue("MaxFileSize");
                MainForm.m_MaxFileSize = KeyVal;
                this.maxfilesizebox.SelectedItem = MainForm.m_MaxFileSize;
            }
            catch
            {
                MainForm.m_MaxFileSize = "1M";
                this.maxfilesizebox.SelectedItem = "1M";
            }

            try
            {
                KeyVal = (String)hKCU.GetValue("ShowMultiCursor");
                if (KeyVal == "True")
                {
                    MainForm.m_ShowMultiCursor = true;
                    this.multicursoryesbtn.Checked = true;
                    this.multicursornobtn.Checked = false;
                }
                else
                {
                    MainForm.m_ShowMultiCursor = false;
                    this.multicursoryesbtn.Checked = false;
                    this.multicursornobtn.Checked = true;
                }
            }
            catch
            {
                MainForm.m_ShowMultiCursor = false;
                this.multicursoryesbtn.Checked = false;
                this.multicursornobtn.Checked = true;
            }
            try
            {
                // Double.Parse uses the current culture, so the decimal separator in the stored
                // text must match it; a parse failure gives the default.
                KeyVal = (String)hKCU.GetValue("HeatActivation");
                if (KeyVal != null)
                    MainForm.m_HeatActivation = Double.Parse(KeyVal);
                else
                    MainForm.m_HeatActivation = 83.144;
            }
            catch
            {
                MainForm.m_HeatActivation = 83.144;
            }
            // Set after the try so the box shows whichever value ended up in
            // MainForm.m_HeatActivation, parsed or default.
            this.heatactivationtextBox.Text = MainForm.m_HeatActivation.ToString();

            try
            {
                KeyVal = (String)hKCU.GetValue("GasConstant");
                if (KeyVal != null)
                    MainForm.m_GasConstant = Double.Parse(KeyVal);
                else
                    MainForm.m_GasConstant = 0.0083144;
            }
            catch
            {
                MainForm.m_GasConstant = 0.0083144;
            }
            // Same pattern as the heat activation box: the text reflects the parsed or default gas
            // constant held in MainForm.
            this.gastextBox.Text = MainForm.m_GasConstant.ToString();
            if (hKCU != null)
                hKCU.Close();
        }

        private void activitylogbtn_Click(object sender, System.EventArgs e)
        {
            // Choosing a folder only fills the text box; cancelling leaves the previous path, and
            // MainForm.m_ActivityLogLocation is not changed here.
            FolderBrowserDialog OpenDlg = new FolderBrowserDialog();

            try
            {
                if (OpenDlg.ShowDialog() == DialogResult.OK)
                {
                    this.activitylogtextBox.Text = OpenDlg.SelectedPath;
                }
            }
            catch
            {
            }
            // Runs after the try, so the folder dialog is disposed whether or not ShowDialog
            // threw.
            OpenDlg.Dispose();
            OpenDlg = null;
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the Load and button Click handlers. The No
        /// buttons, channel number and Modbus start checked, and the text boxes hold default
        /// constants, but the Load handler overwrites these from the registry. Layout is suspended
        /// on each container while children are added and resumed at the end. The decimal combo
        /// lists "0" to "5" in order, which lets the Load handler use the decimal count as the
        /// index.
        /// </summary>
        private void InitializeComponent()
        {
            this.decimallabel = new System.Windows.Forms.Label();
            this.decimalcomboBox = new System.Windows.Forms.ComboBox();
            this.autoScalegroupBox = new System.Windows.Forms.GroupBox();
            this.autoscaleNoBtn = new System.Windows.Forms.RadioButton();
            this.autoscaleYesBtn = new System.Windows.Forms.RadioButton();
            this.rememberDirgroupBox = new System.Windows.Forms.GroupBox();
            this.rememberDirNoBtn = new System.Windows.Forms.RadioButton();
            this.rememberDirYesBtn = new System.Windows.Forms.RadioButton();
            this.channelLabelgroupBox = new System.Windows.Forms.GroupBox();
            this.chanNumBtn = new System.Windows.Forms.RadioButton();
            this.chanTagBtn = new System.Windows.Forms.RadioButton();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.cursorgroupBox = new System.Windows.Forms.GroupBox();
            this.snapToPtNoBtn = new System.Windows.Forms.RadioButton();
            this.snapToPtYesBtn = new System.Windows.Forms.RadioButton();
            this.activityloglabel = new System.Windows.Forms.Label();
            this.activitylogtextBox = new System.Windows.Forms.TextBox();
            this.activitylogbtn = new System.Windows.Forms.Button();
            this.dateformatlabel = new System.Windows.Forms.Label();
            this.dateformatcomboBox = new System.Windows.Forms.ComboBox();
            this.communicationgroupBox = new System.Windows.Forms.GroupBox();
            this.modbusbtn = new System.Windows.Forms.RadioButton();
            this.OPCbtn = new System.Windows.Forms.RadioButton();
            this.maxfilesizelabel = new System.Windows.Forms.Label();
            this.maxfilesizebox = new System.Windows.Forms.ComboBox();
            this.mktgroupBox = new System.Windows.Forms.GroupBox();
            this.gastextBox = new System.Windows.Forms.TextBox();
            this.gaslabel = new System.Windows.Forms.Label();
            this.heatactivationtextBox = new System.Windows.Forms.TextBox();
            this.heatactivationlabel = new System.Windows.Forms.Label();
            this.optiontabControl = new System.Windows.Forms.TabControl();
            this.generaltabPage = new System.Windows.Forms.TabPage();
            this.mkttabPage = new System.Windows.Forms.TabPage();
            this.multicursorgroupBox = new System.Windows.Forms.GroupBox();
            this.multicursornobtn = new System.Windows.Forms.RadioButton();
            this.multicursoryesbtn = new System.Windows.Forms.RadioButton();
            this.autoScalegroupBox.SuspendLayout();
            this.rememberDirgroupBox.SuspendLayout();
            this.channelLabelgroupBox.SuspendLayout();
            this.cursorgroupBox.SuspendLayout();
            this.communicationgroupBox.SuspendLayout();
            this.mktgroupBox.SuspendLayout();
            this.optiontabControl.SuspendLayout();
            this.generaltabPage.SuspendLayout();
            this.mkttabPage.SuspendLayout();
            this.multicursorgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // decimallabel
            // 
            this.decimallabel.AutoSize = true;
            this.decimallabel.Location = new System.Drawing.Point(3, 3);
            this.decimallabel.Name = "decimallabel";
            this.decimallabel.Size = new System.Drawing.Size(80, 13);
            this.decimallabel.TabIndex = 0;
            this.decimallabel.Text = "Decimal Places";
            // 
            // decimalcomboBox
            // 
            this.decimalcomboBox.FormattingEnabled = true;
            this.decimalcomboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.decimalcomboBox.Location = new System.Drawing.Point(96, 0);
            this.decimalcomboBox.Name = "decimalcomboBox";
            this.decimalcomboBox.Size = new System.Drawing.Size(87, 21);
            this.decimalcomboBox.TabIndex = 1;
            // 
            // autoScalegroupBox
            // 
            this.autoScalegroupBox.Controls.Add(this.autoscaleNoBtn);
            this.autoScalegroupBox.Controls.Add(this.autoscaleYesBtn);
            this.autoScalegroupBox.Location = new System.Drawing.Point(203, 92);
            this.autoScalegroupBox.Name = "autoScalegroupBox";
            this.autoScalegroupBox.Size = new System.Drawing.Size(205, 45);
            this.autoScalegroupBox.TabIndex = 2;
            this.autoScalegroupBox.TabStop = false;
            this.autoScalegroupBox.Text = "Auto Scale";
            // 
            // autoscaleNoBtn
            // 
            this.autoscaleNoBtn.AutoSize = true;
            this.autoscaleNoBtn.Checked = true;
            this.autoscaleNoBtn.Location = new System.Drawing.Point(90, 19);
            this.autoscaleNoBtn.Name = "autoscaleNoBtn";
            this.autoscaleNoBtn.Size = new System.Drawing.Size(39, 17);
            this.autoscaleNoBtn.TabIndex = 1;
            this.autoscaleNoBtn.TabStop = true;
            this.autoscaleNoBtn.Text = "No";
            this.autoscaleNoBtn.UseVisualStyleBackColor = true;
            // 
            // autoscaleYesBtn
            // 
            this.autoscaleYesBtn.AutoSize = true;
            this.autoscaleYesBtn.Location = new System.Drawing.Point(6, 19);
            this.autoscaleYesBtn.Name = "autoscaleYesBtn";
            this.autoscaleYesBtn.Size = new System.Drawing.Size(43, 17);
            this.autoscaleYesBtn.TabIndex = 0;
            this.autoscaleYesBtn.Text = "Yes";
            this.autoscaleYesBtn.UseVisualStyleBackColor = true;
            // 
            // rememberDirgroupBox
            // 
            this.rememberDirgroupBox.Controls.Add(this.rememberDirNoBtn);
            this.rememberDirgroupBox.Controls.Add(this.rememberDirYesBtn);
            this.rememberDirgroupBox.Location = new System.Drawing.Point(203, 143);
            this.rememberDirgroupBox.Name = "rememberDirgroupBox";
            this.rememberDirgroupBox.Size = new System.Drawing.Size(205, 40);
            this.rememberDirgroupBox.TabIndex = 3;
            this.rememberDirgroupBox.TabStop = false;
            this.rememberDirgroupBox.Text = "Remember Previous Directory";
            // 
            // rememberDirNoBtn
            // 
            this.rememberDirNoBtn.AutoSize = true;
            this.rememberDirNoBtn.Checked = true;
            this.rememberDirNoBtn.Location = new System.Drawing.Point(90, 19);
            this.rememberDirNoBtn.Name = "rememberDirNoBtn";
            this.rememberDirNoBtn.Size = new System.Drawing.Size(39, 17);
            this.rememberDirNoBtn.TabIndex = 1;
            this.rememberDirNoBtn.TabStop = true;
            this.rememberDirNoBtn.Text = "No";
            this.rememberDirNoBtn.UseVisualStyleBackColor = true;
            // 
            // rememberDirYesBtn
            // 
            this.rememberDirYesBtn.AutoSize = true;
            this.rememberDirYesBtn.Location = new System.Drawing.Point(6, 19);
            this.rememberDirYesBtn.Name = "rememberDirYesBtn";
            this.rememberDirYesBtn.Size = new System.Drawing.Size(43, 17);
            this.rememberDirYesBtn.TabIndex = 0;
            this.rememberDirYesBtn.Text = "Yes";
            this.rememberDirYesBtn.UseVisualStyleBackColor = true;
            // 
            // channelLabelgroupBox
            // 
            this.channelLabelgroupBox.Controls.Add(this.chanNumBtn);
            this.channelLabelgroupBox.Controls.Add(this.chanTagBtn);
            this.channelLabelgroupBox.Location = new System.Drawing.Point(6, 64);
            this.channelLabelgroupBox.Name = "channelLabelgroupBox";
            this.channelLabelgroupBox.Size = new System.Drawing.Size(167, 67);
            this.channelLabelgroupBox.TabIndex = 4;
            this.channelLabelgroupBox.TabStop = false;
            this.channelLabelgroupBox.Text = "Channel Label";
            // 
            // chanNumBtn
            // 
            this.chanNumBtn.AutoSize = true;
            this.chanNumBtn.Checked = true;
            this.chanNumBtn.Location = new System.Drawing.Point(14, 42);
            this.chanNumBtn.Name = "chanNumBtn";
            this.chanNumBtn.Size = new System.Drawing.Size(104, 17);
            this.chanNumBtn.TabIndex = 1;
            this.chanNumBtn.TabStop = true;
            this.chanNumBtn.Text = "Channel Number";
            this.chanNumBtn.UseVisualStyleBackColor = true;
            // 
            // chanTagBtn
            // 
            this.chanTagBtn.AutoSize = true;
            this.chanTagBtn.Location = new System.Drawing.Point(14, 19);
            this.chanTagBtn.Name = "chanTagBtn";
            this.chanTagBtn.Size = new System.Drawing.Size(71, 17);
            this.chanTagBtn.TabIndex = 0;
            this.chanTagBtn.Text = "Point Tag";
            this.chanTagBtn.UseVisualStyleBackColor = true;
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(91, 308);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 5;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(241, 308);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 6;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // cursorgroupBox
            // 
            this.cursorgroupBox.Controls.Add(this.snapToPtNoBtn);
            this.cursorgroupBox.Controls.Add(this.snapToPtYesBtn);
            this.cursorgroupBox.Location = new System.Drawing.Point(6, 137);
            this.cursorgroupBox.Name = "cursorgroupBox";
            this.cursorgroupBox.Size = new System.Drawing.Size(167, 66);
            this.cursorgroupBox.TabIndex = 7;
            this.cursorgroupBox.TabStop = false;
            this.cursorgroupBox.Text = "Cursor Snap To Point";
            // 
            // snapToPtNoBtn
            // 
            this.snapToPtNoBtn.AutoSize = true;
            this.snapToPtNoBtn.Checked = true;
            this.snapToPtNoBtn.Location = new System.Drawing.Point(90, 29);
            this.snapToPtNoBtn.Name = "snapToPtNoBtn";
            this.snapToPtNoBtn.Size = new System.Drawing.Size(39, 17);
            this.snapToPtNoBtn.TabIndex = 1;
            this.snapToPtNoBtn.TabStop = true;
            this.snapToPtNoBtn.Text = "No";
            this.snapToPtNoBtn.UseVisualStyleBackColor = true;
            // 
            // snapToPtYesBtn
            // 
            this.snapToPtYesBtn.AutoSize = true;
            this.snapToPtYesBtn.Location = new System.Drawing.Point(6, 29);
            this.snapToPtYesBtn.Name = "snapToPtYesBtn";
            this.snapToPtYesBtn.Size = new System.Drawing.Size(43, 17);
            this.snapToPtYesBtn.TabIndex = 0;
            this.snapToPtYesBtn.Text = "Yes";
            this.snapToPtYesBtn.UseVisualStyleBackColor = true;
            // 
            // activityloglabel
            // 
            this.activityloglabel.AutoSize = true;
            this.activityloglabel.Location = new System.Drawing.Point(3, 31);
            this.activityloglabel.Name = "activityloglabel";
            this.activityloglabel.Size = new System.Drawing.Size(109, 13);
            this.activityloglabel.TabIndex = 8;
            this.activityloglabel.Text = "Activity Log Location:";
            // 
            // activitylogtextBox
            // 
            this.activitylogtextBox.Location = new System.Drawing.Point(138, 28);
            this.activitylogtextBox.Name = "activitylogtextBox";
            this.activitylogtextBox.Size = new System.Drawing.Size(237, 20);
            this.activitylogtextBox.TabIndex = 9;
            // 
            // activitylogbtn
            // 
            this.activitylogbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activitylogbtn.Location = new System.Drawing.Point(376, 28);
            this.activitylogbtn.Name = "activitylogbtn";
            this.activitylogbtn.Size = new System.Drawing.Size(31, 21);
            this.activitylogbtn.TabIndex = 10;
            this.activitylogbtn.Text = "...";
            this.activitylogbtn.UseVisualStyleBackColor = true;
            this.activitylogbtn.Click += new System.EventHandler(this.activitylogbtn_Click);
            // 
            // dateformatlabel
            // 
            this.dateformatlabel.AutoSize = true;
            this.dateformatlabel.Location = new System.Drawing.Point(200, 3);
            this.dateformatlabel.Name = "dateformatlabel";
            this.dateformatlabel.Size = new System.Drawing.Size(68, 13);
            this.dateformatlabel.TabIndex = 11;
            this.dateformatlabel.Text = "Date Format:";
            // 
            // dateformatcomboBox
            // 
            this.dateformatcomboBox.FormattingEnabled = true;
            this.dateformatcomboBox.Items.AddRange(new object[] {
            "MM/dd/yyyy",
            "dd/MM/yyyy",
            "dd  MMM, yyyy"});
            this.dateformatcomboBox.Location = new System.Drawing.Point(286, 0);
            this.dateformatcomboBox.Name = "dateformatcomboBox";
            this.dateformatcomboBox.Size = new System.Drawing.Size(121, 21);
            this.dateformatcomboBox.TabIndex = 12;
            // 
            // communicationgroupBox
            // 
            this.communicationgroupBox.Controls.Add(this.modbusbtn);
            this.communicationgroupBox.Controls.Add(this.OPCbtn);
            this.communicationgroupBox.Location = new System.Drawing.Point(7, 206);
            this.communicationgroupBox.Name = "communicationgroupBox";
            this.communicationgroupBox.Size = new System.Drawing.Size(167, 43);
            this.communicationgroupBox.TabIndex = 13;
            this.communicationgroupBox.TabStop = false;
            this.communicationgroupBox.Text = "Communication";
            // 
            // modbusbtn
            // 
            this.modbusbtn.AutoSize = true;
            this.modbusbtn.Checked = true;
            this.modbusbtn.Location = new System.Drawing.Point(90, 19);
            this.modbusbtn.Name = "modbusbtn";
            this.modbusbtn.Size = new System.Drawing.Size(63, 17);
            this.modbusbtn.TabIndex = 1;
            this.modbusbtn.TabStop = true;
            this.modbusbtn.Text = "Modbus";
            this.modbusbtn.UseVisualStyleBackColor = true;
            // 
            // OPCbtn
            // 
            this.OPCbtn.AutoSize = true;
            this.OPCbtn.Location = new System.Drawing.Point(14, 19);
            this.OPCbtn.Name = "OPCbtn";
            this.OPCbtn.Size = new System.Drawing.Size(47, 17);
            this.OPCbtn.TabIndex = 0;
            this.OPCbtn.Text = "OPC";
            this.OPCbtn.UseVisualStyleBackColor = true;
            // 
            // maxfilesizelabel
            // 
            this.maxfilesizelabel.AutoSize = true;
            this.maxfilesizelabel.Location = new System.Drawing.Point(200, 73);
            this.maxfilesizelabel.Name = "maxfilesizelabel";
            this.maxfilesizelabel.Size = new System.Drawing.Size(72, 13);
            this.maxfilesizelabel.TabIndex = 14;
            this.maxfilesizelabel.Text = "Max File Size:";
            // 
            // maxfilesizebox
            // 
            this.maxfilesizebox.FormattingEnabled = true;
            this.maxfilesizebox.Items.AddRange(new object[] {
            "512KB",
            "1M",
            "2M"});
            this.maxfilesizebox.Location = new System.Drawing.Point(278, 65);
            this.maxfilesizebox.Name = "maxfilesizebox";
            this.maxfilesizebox.Size = new System.Drawing.Size(77, 21);
            this.maxfilesizebox.TabIndex = 15;
            // 
            // mktgroupBox
            // 
            this.mktgroupBox.Controls.Add(this.gastextBox);
            this.mktgroupBox.Controls.Add(this.gaslabel);
            this.mktgroupBox.Controls.Add(this.heatactivationtextBox);
            this.mktgroupBox.Controls.Add(this.heatactivationlabel);
            this.mktgroupBox.Location = new System.Drawing.Point(3, 6);
            this.mktgroupBox.Name = "mktgroupBox";
            this.mktgroupBox.Size = new System.Drawing.Size(346, 80);
            this.mktgroupBox.TabIndex = 16;
            this.mktgroupBox.TabStop = false;
            this.mktgroupBox.Text = "M";
            // 
            // gastextBox
            // 
            this.gastextBox.Location = new System.Drawing.Point(158, 45);
            this.gastextBox.Name = "gastextBox";
            this.gastextBox.Size = new System.Drawing.Size(88, 20);
            this.gastextBox.TabIndex = 3;
            this.gastextBox.Text = "0.0083144";
            // 
            // gaslabel
            // 
            this.gaslabel.AutoSize = true;
            this.gaslabel.Location = new System.Drawing.Point(6, 48);
            this.gaslabel.Name = "gaslabel";
            this.gaslabel.Size = new System.Drawing.Size(104, 13);
            this.gaslabel.TabIndex = 2;
            this.gaslabel.Text = "Univeral Gas Consta";
            // 
            // heatactivationtextBox
            // 
            this.heatactivationtextBox.Location = new System.Drawing.Point(158, 23);
            this.heatactivationtextBox.Name = "heatactivationtextBox";
            this.heatactivationtextBox.Size = new System.Drawing.Size(88, 20);
            this.heatactivationtextBox.TabIndex = 1;
            this.heatactivationtextBox.Text = "83.144";
            // 
            // heatactivationlabel
            // 
            this.heatactivationlabel.AutoSize = true;
            this.heatactivationlabel.Location = new System.Drawing.Point(6, 26);
            this.heatactivationlabel.Name = "heatactivationlabel";
            this.heatactivationlabel.Size = new System.Drawing.Size(82, 13);
            this.heatactivationlabel.TabIndex = 0;
            this.heatactivationlabel.Text = "Heat Of Activati";
            // 
            // optiontabControl
            // 
            this.optiontabControl.Controls.Add(this.generaltabPage);
            this.optiontabControl.Controls.Add(this.mkttabPage);
            this.optiontabControl.Location = new System.Drawing.Point(12, 12);
            this.optiontabControl.Name = "optiontabControl";
            this.optiontabControl.SelectedIndex = 0;
            this.optiontabControl.Size = new System.Drawing.Size(432, 285);
            this.optiontabControl.TabIndex = 2;
            // 
            // generaltabPage
            // 
            this.generaltabPage.Controls.Add(this.multicursorgroupBox);
            this.generaltabPage.Controls.Add(this.decimallabel);
            this.generaltabPage.Controls.Add(this.communicationgroupBox);
            this.generaltabPage.Controls.Add(this.maxfilesizebox);
            this.generaltabPage.Controls.Add(this.decimalcomboBox);
            this.generaltabPage.Controls.Add(this.maxfilesizelabel);
            this.generaltabPage.Controls.Add(this.autoScalegroupBox);
            this.generaltabPage.Controls.Add(this.rememberDirgroupBox);
            this.generaltabPage.Controls.Add(this.dateformatcomboBox);
            this.generaltabPage.Controls.Add(this.channelLabelgroupBox);
            this.generaltabPage.Controls.Add(this.dateformatlabel);
            this.generaltabPage.Controls.Add(this.cursorgroupBox);
            this.generaltabPage.Controls.Add(this.activitylogbtn);
            this.generaltabPage.Controls.Add(this.activityloglabel);
            this.generaltabPage.Controls.Add(this.activitylogtextBox);
            this.generaltabPage.Location = new System.Drawing.Point(4, 22);
            this.generaltabPage.Name = "generaltabPage";
            this.generaltabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generaltabPage.Size = new System.Drawing.Size(424, 259);
            this.generaltabPage.TabIndex = 0;
            this.generaltabPage.Text = "General";
            this.generaltabPage.UseVisualStyleBackColor = true;
            // 
            // mkttabPage
            // 
            this.mkttabPage.Controls.Add(this.mktgroupBox);
            this.mkttabPage.Location = new System.Drawing.Point(4, 22);
            this.mkttabPage.Name = "mkttabPage";
            this.mkttabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mkttabPage.Size = new System.Drawing.Size(424, 259);
            this.mkttabPage.TabIndex = 1;
            this.mkttabPage.Text = "MKT";
            this.mkttabPage.UseVisualStyleBackColor = true;
            // 
            // multicursorgroupBox
            // 
            this.multicursorgroupBox.Controls.Add(this.multicursornobtn);
            this.multicursorgroupBox.Controls.Add(this.multicursoryesbtn);
            this.multicursorgroupBox.Location = new System.Drawing.Point(202, 189);
            this.multicursorgroupBox.Name = "multicursorgroupBox";
            this.multicursorgroupBox.Size = new System.Drawing.Size(205, 45);
            this.multicursorgroupBox.TabIndex = 16;
            this.multicursorgroupBox.TabStop = false;
            this.multicursorgroupBox.Text = "Multi Cursor";
            // 
            // multicursornobtn
            // 
            this.multicursornobtn.AutoSize = true;
            this.multicursornobtn.Checked = true;
            this.multicursornobtn.Location = new System.Drawing.Point(90, 19);
            this.multicursornobtn.Name = "multicursornobtn";
            this.multicursornobtn.Size = new System.Drawing.Size(39, 17);
            this.multicursornobtn.TabIndex = 1;
            this.multicursornobtn.TabStop = true;
            this.multicursornobtn.Text = "No";
            this.multicursornobtn.UseVisualStyleBackColor = true;
            // 
            // multicursoryesbtn
            // 
            this.multicursoryesbtn.AutoSize = true;
            this.multicursoryesbtn.Location = new System.Drawing.Point(6, 19);
            this.multicursoryesbtn.Name = "multicursoryesbtn";
            this.multicursoryesbtn.Size = new System.Drawing.Size(43, 17);
            this.multicursoryesbtn.TabIndex = 0;
            this.multicursoryesbtn.Text = "Yes";
            this.multicursoryesbtn.UseVisualStyleBackColor = true;
            // 
            // ApplicatonOptionsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 343);
            this.Controls.Add(this.optiontabControl);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicatonOptionsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.ApplicatonOptionsDlg_Load);
            this.autoScalegroupBox.ResumeLayout(false);
            this.autoScalegroupBox.PerformLayout();
            this.rememberDirgroupBox.ResumeLayout(false);
            this.rememberDirgroupBox.PerformLayout();
            this.channelLabelgroupBox.ResumeLayout(false);
            this.channelLabelgroupBox.PerformLayout();
            this.cursorgroupBox.ResumeLayout(false);
            this.cursorgroupBox.PerformLayout();
            this.communicationgroupBox.ResumeLayout(false);
            this.communicationgroupBox.PerformLayout();
            this.mktgroupBox.ResumeLayout(false);
            this.mktgroupBox.PerformLayout();
            this.optiontabControl.ResumeLayout(false);
            this.generaltabPage.ResumeLayout(false);
            this.generaltabPage.PerformLayout();
            this.mkttabPage.ResumeLayout(false);
            this.multicursorgroupBox.ResumeLayout(false);
            this.multicursorgroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
