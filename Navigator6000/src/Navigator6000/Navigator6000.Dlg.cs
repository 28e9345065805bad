/*
 * Lays out the widget setup form and wires its controls to event handlers.
 */
namespace Navigator6000 {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using SourceLibrary.Windows.Forms;
	

	public partial class WidgetConfigDlg : System.Windows.Forms.Form
	{  
	

		/// <summary>
		/// Layout stays suspended while every control is configured, then resumes once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetConfigDlg));
			this.serverTreeView = new System.Windows.Forms.TreeView();
			this.setuptabControl = new System.Windows.Forms.TabControl();
			this.labeltabPage = new System.Windows.Forms.TabPage();
			this.labelOverrangetextBox = new System.Windows.Forms.TextBox();
			this.labelOverrangeLabel = new System.Windows.Forms.Label();
			this.labeldeleteBtn = new System.Windows.Forms.Button();
			this.labelcreateBtn = new System.Windows.Forms.Button();
			this.labeltextBox = new System.Windows.Forms.TextBox();
			this.labelTextLabel = new System.Windows.Forms.Label();
			this.clearLableIDBtn = new System.Windows.Forms.Button();
			this.labelsPrecisionnumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.labelsPrecisionLabel = new System.Windows.Forms.Label();
			this.fontBtn = new System.Windows.Forms.Button();
			this.fonttextBox = new System.Windows.Forms.TextBox();
			this.fontLabel = new System.Windows.Forms.Label();
			this.labelnameLabel = new System.Windows.Forms.Label();
			this.labelscomboBox = new System.Windows.Forms.ComboBox();
			this.label1NameLabel = new System.Windows.Forms.Label();
			this.labelNametextBox = new System.Windows.Forms.TextBox();
			this.label1ColorLabel = new System.Windows.Forms.Label();
			this.labelcolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.scaletabPage = new System.Windows.Forms.TabPage();
			this.minMaxgroupBox = new System.Windows.Forms.GroupBox();
			this.clearMaxBtn = new System.Windows.Forms.Button();
			this.clearMinBtn = new System.Windows.Forms.Button();
			this.minmaxcheckBox = new System.Windows.Forms.CheckBox();
			this.minlabel = new System.Windows.Forms.Label();
			this.mintextBox = new System.Windows.Forms.TextBox();
			this.maxLabel = new System.Windows.Forms.Label();
			this.maxtextBox = new System.Windows.Forms.TextBox();
			this.clearScaleIDBtn = new System.Windows.Forms.Button();
			this.colorSectioncolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.valueColorcomboBox = new System.Windows.Forms.ComboBox();
			this.precisionlabel = new System.Windows.Forms.Label();
			this.precisionnumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.autoprecisioncheckBox = new System.Windows.Forms.CheckBox();
			this.scaleIDtextBox = new System.Windows.Forms.TextBox();
			this.scaleIDlabel = new System.Windows.Forms.Label();
			this.scaleFontBtn = new System.Windows.Forms.Button();
			this.scaleFonttextBox = new System.Windows.Forms.TextBox();
			this.scaleFontLabel = new System.Windows.Forms.Label();
			this.valuecolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.valueColorlabel = new System.Windows.Forms.Label();
			this.tickminorcolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.tickmajorforecolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.tickMajorcolorPicker = new SourceLibrary.Windows.Forms.ColorPicker();
			this.tickMinorColorLabel = new System.Windows.Forms.Label();
			this.tickmajorforecolorlabel = new System.Windows.Forms.Label();
			this.tickMajorlabel = new System.Windows.Forms.Label();
			this.alarmstabPage = new System.Windows.Forms.TabPage();
			this.alarmSPgroupBox = new System.Windows.Forms.GroupBox();
			this.internalAlarmcheckBox = new System.Windows.Forms.CheckBox();
			this.hAlarmSPlabel = new System.Windows.Forms.Label();
			this.hAlarmSPtextBox = new System.Windows.Forms.TextBox();
			this.lAlarmSPlabel = new System.Windows.Forms.Label();
			this.lAlarmSPtextBox = new System.Windows.Forms.TextBox();
			this.overangeTextBox = new System.Windows.Forms.TextBox();
			this.overangeLabel = new System.Windows.Forms.Label();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.cfgedWidgetLabel = new System.Windows.Forms.Label();
			this.widgetscomboBox = new System.Windows.Forms.ComboBox();
			this.saveBtn = new System.Windows.Forms.Button();
			this.deleteBtn = new System.Windows.Forms.Button();
			this.deleteConfigBtn = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.activatecheckBox = new System.Windows.Forms.CheckBox();
			this.opcListLabel = new System.Windows.Forms.Label();
			this.setuptabControl.SuspendLayout();
			this.labeltabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelsPrecisionnumericUpDown)).BeginInit();
			this.scaletabPage.SuspendLayout();
			this.minMaxgroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.precisionnumericUpDown)).BeginInit();
			this.alarmstabPage.SuspendLayout();
			this.alarmSPgroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// serverTreeView
			// 
			this.serverTreeView.BackColor = System.Drawing.SystemColors.Info;
			this.serverTreeView.Location = new System.Drawing.Point(8, 32);
			this.serverTreeView.Name = "serverTreeView";
			this.serverTreeView.Size = new System.Drawing.Size(176, 256);
			this.serverTreeView.TabIndex = 0;
			this.serverTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.serverTreeView_MouseUp);
			// 
			// setuptabControl
			// 
			this.setuptabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.scaletabPage,
																						   this.labeltabPage,
																						   this.alarmstabPage});
			this.setuptabControl.Location = new System.Drawing.Point(192, 8);
			this.setuptabControl.Name = "setuptabControl";
			this.setuptabControl.SelectedIndex = 0;
			this.setuptabControl.Size = new System.Drawing.Size(328, 280);
			this.setuptabControl.TabIndex = 0;
			// 
			// labeltabPage
			// 
			this.labeltabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.labelOverrangetextBox,
																					   this.labelOverrangeLabel,
																					   this.labeldeleteBtn,
																					   this.labelcreateBtn,
																					   this.labeltextBox,
																					   this.labelTextLabel,
																					   this.clearLableIDBtn,
																					   this.labelsPrecisionnumericUpDown,
																					   this.labelsPrecisionLabel,
																					   this.fontBtn,
																					   this.fonttextBox,
																					   this.fontLabel,
																					   this.labelnameLabel,
																					   this.labelscomboBox,
																					   this.label1NameLabel,
																					   this.labelNametextBox,
																					   this.label1ColorLabel,
																					   this.labelcolorPicker});
			this.labeltabPage.Location = new System.Drawing.Point(4, 22);
			this.labeltabPage.Name = "labeltabPage";
			this.labeltabPage.Size = new System.Drawing.Size(320, 254);
			this.labeltabPage.TabIndex = 0;
			this.labeltabPage.Text = "Labels";
			this.labeltabPage.UseVisualStyleBackColor = true;
			// 
			// labelOverrangetextBox
			// 
			this.labelOverrangetextBox.Location = new System.Drawing.Point(104, 184);
			this.labelOverrangetextBox.Name = "labelOverrangetextBox";
			this.labelOverrangetextBox.Size = new System.Drawing.Size(192, 20);
			this.labelOverrangetextBox.TabIndex = 42;
			this.labelOverrangetextBox.Text = "";
			this.labelOverrangetextBox.TextChanged += new System.EventHandler(this.labelOverrangetextBox_TextChanged);
			// 
			// labelOverrangeLabel
			// 
			this.labelOverrangeLabel.Location = new System.Drawing.Point(12, 184);
			this.labelOverrangeLabel.Name = "labelOverrangeLabel";
			this.labelOverrangeLabel.Size = new System.Drawing.Size(92, 23);
			this.labelOverrangeLabel.TabIndex = 41;
			this.labelOverrangeLabel.Text = "Over Range:";
			// 
			// labeldeleteBtn
			// 
			this.labeldeleteBtn.BackColor = System.Drawing.Color.AliceBlue;
			this.labeldeleteBtn.Enabled = false;
			this.labeldeleteBtn.Location = new System.Drawing.Point(264, 24);
			this.labeldeleteBtn.Name = "labeldeleteBtn";
			this.labeldeleteBtn.Size = new System.Drawing.Size(56, 23);
			this.labeldeleteBtn.TabIndex = 40;
			this.labeldeleteBtn.Text = "Delete";
			this.labeldeleteBtn.UseVisualStyleBackColor = false;
			this.labeldeleteBtn.Click += new System.EventHandler(this.labeldeleteBtn_Click);
			// 
			// labelcreateBtn
			// 
			this.labelcreateBtn.BackColor = System.Drawing.Color.AliceBlue;
			this.labelcreateBtn.Enabled = false;
			this.labelcreateBtn.Location = new System.Drawing.Point(208, 24);
			this.labelcreateBtn.Name = "labelcreateBtn";
			this.labelcreateBtn.Size = new System.Drawing.Size(56, 23);
			this.labelcreateBtn.TabIndex = 39;
			this.labelcreateBtn.Text = "Create";
			this.labelcreateBtn.UseVisualStyleBackColor = false;
			this.labelcreateBtn.Click += new System.EventHandler(this.labelcreateBtn_Click);
			// 
			// labeltextBox
			// 
			this.labeltextBox.Enabled = false;
			this.labeltextBox.Location = new System.Drawing.Point(80, 56);
			this.labeltextBox.Name = "labeltextBox";
			this.labeltextBox.Size = new System.Drawing.Size(216, 20);
			this.labeltextBox.TabIndex = 38;
			this.labeltextBox.Text = "";
			this.labeltextBox.TextChanged += new System.EventHandler(this.labeltextBox_TextChanged);
			// 
			// labelTextLabel
			// 
			this.labelTextLabel.Enabled = false;
			this.labelTextLabel.Location = new System.Drawing.Point(12, 60);
			this.labelTextLabel.Name = "labelTextLabel";
			this.labelTextLabel.Size = new System.Drawing.Size(48, 12);
			this.labelTextLabel.TabIndex = 37;
			this.labelTextLabel.Text = "Text:";
			// 
			// clearLableIDBtn
			// 
			this.clearLableIDBtn.Enabled = false;
			this.clearLableIDBtn.Location = new System.Drawing.Point(248, 88);
			this.clearLableIDBtn.Name = "clearLableIDBtn";
			this.clearLableIDBtn.Size = new System.Drawing.Size(48, 20);
			this.clearLableIDBtn.TabIndex = 36;
			this.clearLableIDBtn.Text = "Clear";
			this.clearLableIDBtn.Click += new System.EventHandler(this.clearLableIDBtn_Click);
			// 
			// labelsPrecisionnumericUpDown
			// 
			this.labelsPrecisionnumericUpDown.Enabled = false;
			this.labelsPrecisionnumericUpDown.Location = new System.Drawing.Point(248, 214);
			this.labelsPrecisionnumericUpDown.Maximum = new System.Decimal(new int[] {
																						 4,
																						 0,
																						 0,
																						 0});
			this.labelsPrecisionnumericUpDown.Name = "labelsPrecisionnumericUpDown";
			this.labelsPrecisionnumericUpDown.Size = new System.Drawing.Size(50, 20);
			this.labelsPrecisionnumericUpDown.TabIndex = 35;
			this.labelsPrecisionnumericUpDown.Value = new System.Decimal(new int[] {
																					   1,
																					   0,
																					   0,
																					   0});
			this.labelsPrecisionnumericUpDown.ValueChanged += new System.EventHandler(this.labelsPrecisionnumericUpDown_ValueChanged);
			// 
			// labelsPrecisionLabel
			// 
			this.labelsPrecisionLabel.Enabled = false;
			this.labelsPrecisionLabel.Location = new System.Drawing.Point(176, 216);
			this.labelsPrecisionLabel.Name = "labelsPrecisionLabel";
			this.labelsPrecisionLabel.Size = new System.Drawing.Size(64, 18);
			this.labelsPrecisionLabel.TabIndex = 34;
			this.labelsPrecisionLabel.Text = "Precision:";
			// 
			// fontBtn
			// 
			this.fontBtn.Enabled = false;
			this.fontBtn.Location = new System.Drawing.Point(272, 153);
			this.fontBtn.Name = "fontBtn";
			this.fontBtn.Size = new System.Drawing.Size(24, 19);
			this.fontBtn.TabIndex = 11;
			this.fontBtn.Text = "...";
			this.fontBtn.Click += new System.EventHandler(this.fontBtn_Click);
			// 
			// fonttextBox
			// 
			this.fonttextBox.Enabled = false;
			this.fonttextBox.Location = new System.Drawing.Point(80, 152);
			this.fonttextBox.Name = "fonttextBox";
			this.fonttextBox.Size = new System.Drawing.Size(216, 20);
			this.fonttextBox.TabIndex = 10;
			this.fonttextBox.Text = "";
			// 
			// fontLabel
			// 
			this.fontLabel.Enabled = false;
			this.fontLabel.Location = new System.Drawing.Point(12, 156);
			this.fontLabel.Name = "fontLabel";
			this.fontLabel.Size = new System.Drawing.Size(40, 14);
			this.fontLabel.TabIndex = 9;
			this.fontLabel.Text = "Font:";
			// 
			// labelnameLabel
			// 
			this.labelnameLabel.Location = new System.Drawing.Point(12, 24);
			this.labelnameLabel.Name = "labelnameLabel";
			this.labelnameLabel.Size = new System.Drawing.Size(48, 12);
			this.labelnameLabel.TabIndex = 7;
			this.labelnameLabel.Text = "Label:";
			// 
			// labelscomboBox
			// 
			this.labelscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.labelscomboBox.Items.AddRange(new object[] {
																"(Select A Label)",
																"Label1",
																"Label2",
																"Label3",
																"Label4",
																"Label5",
																"Label6",
																"Label7",
																"Label8",
																"Label9",
																"Label10"});
			this.labelscomboBox.Location = new System.Drawing.Point(80, 24);
			this.labelscomboBox.Name = "labelscomboBox";
			this.labelscomboBox.Size = new System.Drawing.Size(128, 21);
			this.labelscomboBox.TabIndex = 8;
			this.labelscomboBox.SelectedIndexChanged += new System.EventHandler(this.labelscomboBox_SelectedIndexChanged);
			// 
			// label1NameLabel
			// 
			this.label1NameLabel.Enabled = false;
			this.label1NameLabel.Location = new System.Drawing.Point(12, 92);
			this.label1NameLabel.Name = "label1NameLabel";
			this.label1NameLabel.Size = new System.Drawing.Size(68, 14);
			this.label1NameLabel.TabIndex = 0;
			this.label1NameLabel.Text = "OPC Item:";
			// 
			// labelNametextBox
			// 
			this.labelNametextBox.BackColor = System.Drawing.Color.White;
			this.labelNametextBox.Enabled = false;
			this.labelNametextBox.Location = new System.Drawing.Point(80, 88);
			this.labelNametextBox.Name = "labelNametextBox";
			this.labelNametextBox.ReadOnly = true;
			this.labelNametextBox.Size = new System.Drawing.Size(168, 20);
			this.labelNametextBox.TabIndex = 1;
			this.labelNametextBox.Text = "";
			this.labelNametextBox.TextChanged += new System.EventHandler(this.labelNametextBox_TextChanged);
			this.labelNametextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			// 
			// label1ColorLabel
			// 
			this.label1ColorLabel.Enabled = false;
			this.label1ColorLabel.Location = new System.Drawing.Point(12, 124);
			this.label1ColorLabel.Name = "label1ColorLabel";
			this.label1ColorLabel.Size = new System.Drawing.Size(40, 14);
			this.label1ColorLabel.TabIndex = 2;
			this.label1ColorLabel.Text = "Color:";
			// 
			// labelcolorPicker
			// 
			this.labelcolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelcolorPicker.Enabled = false;
			this.labelcolorPicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelcolorPicker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelcolorPicker.Location = new System.Drawing.Point(80, 120);
			this.labelcolorPicker.Name = "labelcolorPicker";
			this.labelcolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.labelcolorPicker.Size = new System.Drawing.Size(216, 20);
			this.labelcolorPicker.TabIndex = 6;
			this.labelcolorPicker.SelectedColorChanged += new System.EventHandler(this.labelcolorPicker_SelectedColorChanged);
			// 
			// scaletabPage
			// 
			this.scaletabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.minMaxgroupBox,
																					   this.clearScaleIDBtn,
																					   this.colorSectioncolorPicker,
																					   this.valueColorcomboBox,
																					   this.precisionlabel,
																					   this.precisionnumericUpDown,
																					   this.autoprecisioncheckBox,
																					   this.scaleIDtextBox,
																					   this.scaleIDlabel,
																					   this.scaleFontBtn,
																					   this.scaleFonttextBox,
																					   this.scaleFontLabel,
																					   this.valuecolorPicker,
																					   this.valueColorlabel,
																					   this.tickminorcolorPicker,
																					   this.tickmajorforecolorPicker,
																					   this.tickMajorcolorPicker,
																					   this.tickMinorColorLabel,
																					   this.tickmajorforecolorlabel,
																					   this.tickMajorlabel});
			this.scaletabPage.Location = new System.Drawing.Point(4, 22);
			this.scaletabPage.Name = "scaletabPage";
			this.scaletabPage.Size = new System.Drawing.Size(320, 254);
			this.scaletabPage.TabIndex = 1;
			this.scaletabPage.Text = "Value";
			this.scaletabPage.UseVisualStyleBackColor = true;
			// 
			// minMaxgroupBox
			// 
			this.minMaxgroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.clearMaxBtn,
																						  this.clearMinBtn,
																						  this.minmaxcheckBox,
																						  this.minlabel,
																						  this.mintextBox,
																						  this.maxLabel,
																						  this.maxtextBox});
			this.minMaxgroupBox.Location = new System.Drawing.Point(4, 2);
			this.minMaxgroupBox.Name = "minMaxgroupBox";
			this.minMaxgroupBox.Size = new System.Drawing.Size(316, 64);
			this.minMaxgroupBox.TabIndex = 38;
			this.minMaxgroupBox.TabStop = false;
			this.minMaxgroupBox.Text = "Min && Max";
			// 
			// clearMaxBtn
			// 
			this.clearMaxBtn.Location = new System.Drawing.Point(254, 40);
			this.clearMaxBtn.Name = "clearMaxBtn";
			this.clearMaxBtn.Size = new System.Drawing.Size(50, 20);
			this.clearMaxBtn.TabIndex = 39;
			this.clearMaxBtn.Text = "Clear";
			this.clearMaxBtn.Click += new System.EventHandler(this.clearMaxBtn_Click);
			// 
			// clearMinBtn
			// 
			this.clearMinBtn.Location = new System.Drawing.Point(254, 16);
			this.clearMinBtn.Name = "clearMinBtn";
			this.clearMinBtn.Size = new System.Drawing.Size(50, 20);
			this.clearMinBtn.TabIndex = 38;
			this.clearMinBtn.Text = "Clear";
			this.clearMinBtn.Click += new System.EventHandler(this.clearMinBtn_Click);
			// 
			// minmaxcheckBox
			// 
			this.minmaxcheckBox.Location = new System.Drawing.Point(2, 24);
			this.minmaxcheckBox.Name = "minmaxcheckBox";
			this.minmaxcheckBox.Size = new System.Drawing.Size(110, 24);
			this.minmaxcheckBox.TabIndex = 24;
			this.minmaxcheckBox.Text = "Use OPC Item";
			this.minmaxcheckBox.CheckedChanged += new System.EventHandler(this.minmaxcheckBox_CheckedChanged);
			// 
			// minlabel
			// 
			this.minlabel.Location = new System.Drawing.Point(112, 16);
			this.minlabel.Name = "minlabel";
			this.minlabel.Size = new System.Drawing.Size(38, 18);
			this.minlabel.TabIndex = 22;
			this.minlabel.Text = "Min:";
			// 
			// mintextBox
			// 
			this.mintextBox.BackColor = System.Drawing.Color.White;
			this.mintextBox.Location = new System.Drawing.Point(158, 16);
			this.mintextBox.Name = "mintextBox";
			this.mintextBox.Size = new System.Drawing.Size(96, 20);
			this.mintextBox.TabIndex = 23;
			this.mintextBox.Text = "";
			this.mintextBox.TextChanged += new System.EventHandler(this.mintextBox_TextChanged);
			this.mintextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			this.mintextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// maxLabel
			// 
			this.maxLabel.Location = new System.Drawing.Point(112, 40);
			this.maxLabel.Name = "maxLabel";
			this.maxLabel.Size = new System.Drawing.Size(38, 18);
			this.maxLabel.TabIndex = 14;
			this.maxLabel.Text = "Max:";
			// 
			// maxtextBox
			// 
			this.maxtextBox.BackColor = System.Drawing.Color.White;
			this.maxtextBox.Location = new System.Drawing.Point(158, 40);
			this.maxtextBox.Name = "maxtextBox";
			this.maxtextBox.Size = new System.Drawing.Size(96, 20);
			this.maxtextBox.TabIndex = 15;
			this.maxtextBox.Text = "";
			this.maxtextBox.TextChanged += new System.EventHandler(this.maxtextBox_TextChanged);
			this.maxtextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			this.maxtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// clearScaleIDBtn
			// 
			this.clearScaleIDBtn.Location = new System.Drawing.Point(264, 186);
			this.clearScaleIDBtn.Name = "clearScaleIDBtn";
			this.clearScaleIDBtn.Size = new System.Drawing.Size(48, 20);
			this.clearScaleIDBtn.TabIndex = 37;
			this.clearScaleIDBtn.Text = "Clear";
			this.clearScaleIDBtn.Click += new System.EventHandler(this.clearScaleIDBtn_Click);
			// 
			// colorSectioncolorPicker
			// 
			this.colorSectioncolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.colorSectioncolorPicker.Location = new System.Drawing.Point(136, 210);
			this.colorSectioncolorPicker.Name = "colorSectioncolorPicker";
			this.colorSectioncolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.colorSectioncolorPicker.Size = new System.Drawing.Size(168, 20);
			this.colorSectioncolorPicker.TabIndex = 35;
			this.colorSectioncolorPicker.Visible = false;
			this.colorSectioncolorPicker.SelectedColorChanged += new System.EventHandler(this.colorSectioncolorPicker_SelectedColorChanged);
			// 
			// valueColorcomboBox
			// 
			this.valueColorcomboBox.Items.AddRange(new object[] {
																	"Value Section 1",
																	"Value Section 2",
																	"Value Section 3"});
			this.valueColorcomboBox.Location = new System.Drawing.Point(16, 210);
			this.valueColorcomboBox.Name = "valueColorcomboBox";
			this.valueColorcomboBox.Size = new System.Drawing.Size(112, 21);
			this.valueColorcomboBox.TabIndex = 34;
			this.valueColorcomboBox.Visible = false;
			this.valueColorcomboBox.SelectedIndexChanged += new System.EventHandler(this.valueColorcomboBox_SelectedIndexChanged);
			// 
			// precisionlabel
			// 
			this.precisionlabel.Location = new System.Drawing.Point(178, 236);
			this.precisionlabel.Name = "precisionlabel";
			this.precisionlabel.Size = new System.Drawing.Size(62, 18);
			this.precisionlabel.TabIndex = 33;
			this.precisionlabel.Text = "Precision:";
			this.precisionlabel.Visible = false;
			// 
			// precisionnumericUpDown
			// 
			this.precisionnumericUpDown.Location = new System.Drawing.Point(248, 232);
			this.precisionnumericUpDown.Maximum = new System.Decimal(new int[] {
																				   4,
																				   0,
																				   0,
																				   0});
			this.precisionnumericUpDown.Name = "precisionnumericUpDown";
			this.precisionnumericUpDown.Size = new System.Drawing.Size(56, 20);
			this.precisionnumericUpDown.TabIndex = 32;
			this.precisionnumericUpDown.Value = new System.Decimal(new int[] {
																				 1,
																				 0,
																				 0,
																				 0});
			this.precisionnumericUpDown.Visible = false;
			this.precisionnumericUpDown.ValueChanged += new System.EventHandler(this.precisionnumericUpDown_ValueChanged);
			// 
			// autoprecisioncheckBox
			// 
			this.autoprecisioncheckBox.Checked = true;
			this.autoprecisioncheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoprecisioncheckBox.Location = new System.Drawing.Point(16, 236);
			this.autoprecisioncheckBox.Name = "autoprecisioncheckBox";
			this.autoprecisioncheckBox.Size = new System.Drawing.Size(120, 16);
			this.autoprecisioncheckBox.TabIndex = 31;
			this.autoprecisioncheckBox.Text = "Auto Precision:";
			this.autoprecisioncheckBox.Visible = false;
			this.autoprecisioncheckBox.CheckedChanged += new System.EventHandler(this.autoprecisioncheckBox_CheckedChanged);
			// 
			// scaleIDtextBox
			// 
			this.scaleIDtextBox.BackColor = System.Drawing.Color.White;
			this.scaleIDtextBox.Location = new System.Drawing.Point(136, 186);
			this.scaleIDtextBox.Name = "scaleIDtextBox";
			this.scaleIDtextBox.ReadOnly = true;
			this.scaleIDtextBox.Size = new System.Drawing.Size(128, 20);
			this.scaleIDtextBox.TabIndex = 30;
			this.scaleIDtextBox.Text = "";
			this.scaleIDtextBox.TextChanged += new System.EventHandler(this.scaleIDtextBox_TextChanged);
			this.scaleIDtextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelNametextBox_MouseDown);
			// 
			// scaleIDlabel
			// 
			this.scaleIDlabel.Location = new System.Drawing.Point(16, 186);
			this.scaleIDlabel.Name = "scaleIDlabel";
			this.scaleIDlabel.Size = new System.Drawing.Size(120, 18);
			this.scaleIDlabel.TabIndex = 29;
			this.scaleIDlabel.Text = "OPC Item:";
			// 
			// scaleFontBtn
			// 
			this.scaleFontBtn.Location = new System.Drawing.Point(288, 163);
			this.scaleFontBtn.Name = "scaleFontBtn";
			this.scaleFontBtn.Size = new System.Drawing.Size(24, 19);
			this.scaleFontBtn.TabIndex = 28;
			this.scaleFontBtn.Text = "...";
			this.scaleFontBtn.Click += new System.EventHandler(this.scaleFontBtn_Click);
			// 
			// scaleFonttextBox
			// 
			this.scaleFonttextBox.Location = new System.Drawing.Point(136, 162);
			this.scaleFonttextBox.Name = "scaleFonttextBox";
			this.scaleFonttextBox.Size = new System.Drawing.Size(168, 20);
			this.scaleFonttextBox.TabIndex = 27;
			this.scaleFonttextBox.Text = "";
			// 
			// scaleFontLabel
			// 
			this.scaleFontLabel.Location = new System.Drawing.Point(16, 162);
			this.scaleFontLabel.Name = "scaleFontLabel";
			this.scaleFontLabel.Size = new System.Drawing.Size(120, 18);
			this.scaleFontLabel.TabIndex = 26;
			this.scaleFontLabel.Text = "Font:";
			// 
			// valuecolorPicker
			// 
			this.valuecolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.valuecolorPicker.Location = new System.Drawing.Point(136, 138);
			this.valuecolorPicker.Name = "valuecolorPicker";
			this.valuecolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.valuecolorPicker.Size = new System.Drawing.Size(176, 20);
			this.valuecolorPicker.TabIndex = 25;
			this.valuecolorPicker.SelectedColorChanged += new System.EventHandler(this.valuecolorPicker_SelectedColorChanged);
			// 
			// valueColorlabel
			// 
			this.valueColorlabel.Location = new System.Drawing.Point(16, 138);
			this.valueColorlabel.Name = "valueColorlabel";
			this.valueColorlabel.Size = new System.Drawing.Size(120, 18);
			this.valueColorlabel.TabIndex = 24;
			this.valueColorlabel.Text = "Point Color:";
			// 
			// tickminorcolorPicker
			// 
			this.tickminorcolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tickminorcolorPicker.Location = new System.Drawing.Point(136, 114);
			this.tickminorcolorPicker.Name = "tickminorcolorPicker";
			this.tickminorcolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.tickminorcolorPicker.Size = new System.Drawing.Size(176, 20);
			this.tickminorcolorPicker.TabIndex = 21;
			this.tickminorcolorPicker.SelectedColorChanged += new System.EventHandler(this.tickminorcolorPicker_SelectedColorChanged);
			// 
			// tickmajorforecolorPicker
			// 
			this.tickmajorforecolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tickmajorforecolorPicker.Location = new System.Drawing.Point(136, 90);
			this.tickmajorforecolorPicker.Name = "tickmajorforecolorPicker";
			this.tickmajorforecolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.tickmajorforecolorPicker.Size = new System.Drawing.Size(176, 20);
			this.tickmajorforecolorPicker.TabIndex = 20;
			this.tickmajorforecolorPicker.SelectedColorChanged += new System.EventHandler(this.tickmajorforecolorPicker_SelectedColorChanged);
			// 
			// tickMajorcolorPicker
			// 
			this.tickMajorcolorPicker.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tickMajorcolorPicker.Location = new System.Drawing.Point(136, 66);
			this.tickMajorcolorPicker.Name = "tickMajorcolorPicker";
			this.tickMajorcolorPicker.SelectedColor = System.Drawing.Color.Black;
			this.tickMajorcolorPicker.Size = new System.Drawing.Size(176, 20);
			this.tickMajorcolorPicker.TabIndex = 19;
			this.tickMajorcolorPicker.SelectedColorChanged += new System.EventHandler(this.tickMajorcolorPicker_SelectedColorChanged);
			// 
			// tickMinorColorLabel
			// 
			this.tickMinorColorLabel.Location = new System.Drawing.Point(16, 114);
			this.tickMinorColorLabel.Name = "tickMinorColorLabel";
			this.tickMinorColorLabel.Size = new System.Drawing.Size(120, 18);
			this.tickMinorColorLabel.TabIndex = 18;
			this.tickMinorColorLabel.Text = "Minor Division:";
			// 
			// tickmajorforecolorlabel
			// 
			this.tickmajorforecolorlabel.Location = new System.Drawing.Point(16, 90);
			this.tickmajorforecolorlabel.Name = "tickmajorforecolorlabel";
			this.tickmajorforecolorlabel.Size = new System.Drawing.Size(120, 18);
			this.tickmajorforecolorlabel.TabIndex = 17;
			this.tickmajorforecolorlabel.Text = "Scale Color:";
			// 
			// tickMajorlabel
			// 
			this.tickMajorlabel.Location = new System.Drawing.Point(16, 66);
			this.tickMajorlabel.Name = "tickMajorlabel";
			this.tickMajorlabel.Size = new System.Drawing.Size(112, 18);
			this.tickMajorlabel.TabIndex = 16;
			this.tickMajorlabel.Text = "Major Division:";
			// 
			// alarmstabPage
			// 
			this.alarmstabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.alarmSPgroupBox,
																						this.overangeTextBox,
																						this.overangeLabel});
			this.alarmstabPage.Location = new System.Drawing.Point(4, 22);
			this.alarmstabPage.Name = "alarmstabPage";
			this.alarmstabPage.Size = new System.Drawing.Size(320, 254);
			this.alarmstabPage.TabIndex = 2;
			this.alarmstabPage.Text = "Alarms";
			this.alarmstabPage.UseVisualStyleBackColor = true;
			// 
			// alarmSPgroupBox
			// 
			this.alarmSPgroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.internalAlarmcheckBox,
																						  this.hAlarmSPlabel,
																						  this.hAlarmSPtextBox,
																						  this.lAlarmSPlabel,
																						  this.lAlarmSPtextBox});
			this.alarmSPgroupBox.Location = new System.Drawing.Point(16, 16);
			this.alarmSPgroupBox.Name = "alarmSPgroupBox";
			this.alarmSPgroupBox.Size = new System.Drawing.Size(288, 104);
			this.alarmSPgroupBox.TabIndex = 6;
			this.alarmSPgroupBox.TabStop = false;
			this.alarmSPgroupBox.Text = "Alarm Set Point";
			// 
			// internalAlarmcheckBox
			// 
			this.internalAlarmcheckBox.Checked = true;
			this.internalAlarmcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.internalAlarmcheckBox.Location = new System.Drawing.Point(18, 72);
			this.internalAlarmcheckBox.Name = "internalAlarmcheckBox";
			this.internalAlarmcheckBox.Size = new System.Drawing.Size(104, 24);
			this.internalAlarmcheckBox.TabIndex = 4;
			this.internalAlarmcheckBox.Text = "Internal Alarm";
			this.internalAlarmcheckBox.CheckedChanged += new System.EventHandler(this.internalAlarmcheckBox_CheckedChanged);
			// 
			// hAlarmSPlabel
			// 
			this.hAlarmSPlabel.Enabled = false;
			this.hAlarmSPlabel.Location = new System.Drawing.Point(16, 24);
			this.hAlarmSPlabel.Name = "hAlarmSPlabel";
			this.hAlarmSPlabel.Size = new System.Drawing.Size(120, 23);
			this.hAlarmSPlabel.TabIndex = 0;
			this.hAlarmSPlabel.Text = "High Alarm Setpoint:";
			// 
			// hAlarmSPtextBox
			// 
			this.hAlarmSPtextBox.Enabled = false;
			this.hAlarmSPtextBox.Location = new System.Drawing.Point(152, 22);
			this.hAlarmSPtextBox.Name = "hAlarmSPtextBox";
			this.hAlarmSPtextBox.Size = new System.Drawing.Size(100, 20);
			this.hAlarmSPtextBox.TabIndex = 1;
			this.hAlarmSPtextBox.Text = "";
			this.hAlarmSPtextBox.TextChanged += new System.EventHandler(this.hAlarmSPtextBox_TextChanged);
			this.hAlarmSPtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// lAlarmSPlabel
			// 
			this.lAlarmSPlabel.Enabled = false;
			this.lAlarmSPlabel.Location = new System.Drawing.Point(16, 48);
			this.lAlarmSPlabel.Name = "lAlarmSPlabel";
			this.lAlarmSPlabel.Size = new System.Drawing.Size(120, 23);
			this.lAlarmSPlabel.TabIndex = 2;
			this.lAlarmSPlabel.Text = "Low Alarm Setpoint:";
			// 
			// lAlarmSPtextBox
			// 
			this.lAlarmSPtextBox.Enabled = false;
			this.lAlarmSPtextBox.Location = new System.Drawing.Point(152, 46);
			this.lAlarmSPtextBox.Name = "lAlarmSPtextBox";
			this.lAlarmSPtextBox.Size = new System.Drawing.Size(100, 20);
			this.lAlarmSPtextBox.TabIndex = 3;
			this.lAlarmSPtextBox.Text = "";
			this.lAlarmSPtextBox.TextChanged += new System.EventHandler(this.lAlarmSPtextBox_TextChanged);
			this.lAlarmSPtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hAlarmSPtextBox_KeyPress);
			// 
			// overangeTextBox
			// 
			this.overangeTextBox.Location = new System.Drawing.Point(168, 158);
			this.overangeTextBox.Name = "overangeTextBox";
			this.overangeTextBox.Size = new System.Drawing.Size(100, 20);
			this.overangeTextBox.TabIndex = 5;
			this.overangeTextBox.Text = "";
			this.overangeTextBox.Visible = false;
			this.overangeTextBox.TextChanged += new System.EventHandler(this.overangeTextBox_TextChanged);
			// 
			// overangeLabel
			// 
			this.overangeLabel.Location = new System.Drawing.Point(24, 160);
			this.overangeLabel.Name = "overangeLabel";
			this.overangeLabel.Size = new System.Drawing.Size(120, 23);
			this.overangeLabel.TabIndex = 4;
			this.overangeLabel.Text = "Over Range:";
			this.overangeLabel.Visible = false;
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(528, 296);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 4;
			this.okBtn.Text = "OK";
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(696, 296);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 5;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// cfgedWidgetLabel
			// 
			this.cfgedWidgetLabel.Location = new System.Drawing.Point(526, 8);
			this.cfgedWidgetLabel.Name = "cfgedWidgetLabel";
			this.cfgedWidgetLabel.Size = new System.Drawing.Size(114, 16);
			this.cfgedWidgetLabel.TabIndex = 6;
			this.cfgedWidgetLabel.Text = "Controls:";
			// 
			// widgetscomboBox
			// 
			this.widgetscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.widgetscomboBox.Items.AddRange(new object[] {
																 "(Select A Control)"});
			this.widgetscomboBox.Location = new System.Drawing.Point(640, 6);
			this.widgetscomboBox.Name = "widgetscomboBox";
			this.widgetscomboBox.Size = new System.Drawing.Size(121, 21);
			this.widgetscomboBox.TabIndex = 7;
			this.widgetscomboBox.SelectedIndexChanged += new System.EventHandler(this.widgetscomboBox_SelectedIndexChanged);
			this.widgetscomboBox.DropDown += new System.EventHandler(this.widgetscomboBox_DropDown);
			// 
			// saveBtn
			// 
			this.saveBtn.Location = new System.Drawing.Point(612, 296);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size(75, 23);
			this.saveBtn.TabIndex = 8;
			this.saveBtn.Text = "Save";
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// deleteBtn
			// 
			this.deleteBtn.Location = new System.Drawing.Point(428, 296);
			this.deleteBtn.Name = "deleteBtn";
			this.deleteBtn.Size = new System.Drawing.Size(91, 23);
			this.deleteBtn.TabIndex = 9;
			this.deleteBtn.Text = "Delete Control";
			this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
			// 
			// deleteConfigBtn
			// 
			this.deleteConfigBtn.BackColor = System.Drawing.SystemColors.Control;
			this.deleteConfigBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteConfigBtn.Image = ((System.Drawing.Image)(resources.GetObject("deleteConfigBtn.Image")));
			this.deleteConfigBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.deleteConfigBtn.Location = new System.Drawing.Point(768, 4);
			this.deleteConfigBtn.Name = "deleteConfigBtn";
			this.deleteConfigBtn.Size = new System.Drawing.Size(23, 23);
			this.deleteConfigBtn.TabIndex = 10;
			this.toolTip1.SetToolTip(this.deleteConfigBtn, "Delete Configuration");
			this.deleteConfigBtn.UseVisualStyleBackColor = false;
			this.deleteConfigBtn.Click += new System.EventHandler(this.deleteConfigBtn_Click);
			// 
			// activatecheckBox
			// 
			this.activatecheckBox.Checked = true;
			this.activatecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.activatecheckBox.Location = new System.Drawing.Point(192, 296);
			this.activatecheckBox.Name = "activatecheckBox";
			this.activatecheckBox.Size = new System.Drawing.Size(72, 24);
			this.activatecheckBox.TabIndex = 11;
			this.activatecheckBox.Text = "Activate";
			this.activatecheckBox.CheckStateChanged += new System.EventHandler(this.activatecheckBox_CheckStateChanged);
			// 
			// opcListLabel
			// 
			this.opcListLabel.Location = new System.Drawing.Point(8, 8);
			this.opcListLabel.Name = "opcListLabel";
			this.opcListLabel.Size = new System.Drawing.Size(100, 16);
			this.opcListLabel.TabIndex = 12;
			this.opcListLabel.Text = "OPC Items:";
			// 
			// WidgetConfigDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 326);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.opcListLabel,
																		  this.activatecheckBox,
																		  this.deleteConfigBtn,
																		  this.deleteBtn,
																		  this.saveBtn,
																		  this.widgetscomboBox,
																		  this.cfgedWidgetLabel,
																		  this.cancelBtn,
																		  this.okBtn,
																		  this.serverTreeView,
																		  this.setuptabControl});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WidgetConfigDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Design";
			this.Load += new System.EventHandler(this.WidgetConfigDlg_Load);
			this.setuptabControl.ResumeLayout(false);
			this.labeltabPage.ResumeLayout(false);
			this.labeltabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelsPrecisionnumericUpDown)).EndInit();
			this.scaletabPage.ResumeLayout(false);
			this.scaletabPage.PerformLayout();
			this.minMaxgroupBox.ResumeLayout(false);
			this.minMaxgroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.precisionnumericUpDown)).EndInit();
			this.alarmstabPage.ResumeLayout(false);
			this.alarmstabPage.PerformLayout();
			this.alarmSPgroupBox.ResumeLayout(false);
			this.alarmSPgroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
