/*
 * Builds a fixed panel for viewing one channel's settings: labelled fields grouped into Channel,
 * Point, Scale, GatedTimer and Totalize boxes, plus loose Span, Offset and Filter fields placed on
 * the control itself. The constructor runs InitializeComponent, which creates every control, sets
 * its position and size, and parents it to a group box or to the control. Each text box is
 * read-only and each combo box lists True and False. Nothing here writes field values or wires
 * events, so the public fields are how callers show data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Navigator6000
{
    /// <summary>
    /// At design scale it is 642 by 445 pixels. The left column, from x 3 to 548, holds Channel,
    /// the two timer groups and Point. The right strip, from x 554, holds Scale and the loose
    /// fields.
    /// </summary>
    public class ChannelConfigCtl : System.Windows.Forms.UserControl
    {
        #region --- Member Variables ---

        /// <summary>
        /// Designer component container. Dispose frees it when it is non-null, and
        /// InitializeComponent leaves it null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Channel group fields sit in three label/field columns, with labels at x 6, 184 and 378
        /// and fields at about x 90, 257–274 and 462.
        /// </summary>
        public System.Windows.Forms.GroupBox changroupBox;
        public System.Windows.Forms.TextBox valuetextBox;
        public System.Windows.Forms.Label valuelabel;
        public System.Windows.Forms.ComboBox enablecomboBox;
        public System.Windows.Forms.Label enablelabel;
        public System.Windows.Forms.TextBox numbertextBox;
        public System.Windows.Forms.Label numberlabel;
        public System.Windows.Forms.ComboBox almEnablecomboBox;
        public System.Windows.Forms.Label almEnablelabel;
        public System.Windows.Forms.TextBox negEdgeTrigtextBox;
        public System.Windows.Forms.Label negEdgeTriglabel;
        public System.Windows.Forms.TextBox historyValtextBox;
        public System.Windows.Forms.Label historyVallabel;
        public System.Windows.Forms.TextBox realValtextBox;
        public System.Windows.Forms.Label realVallabel;
        public System.Windows.Forms.TextBox formattextBox;
        public System.Windows.Forms.Label formatlabel;
        public System.Windows.Forms.TextBox typetextBox;
        public System.Windows.Forms.Label typelabel;
        public System.Windows.Forms.TextBox tagtextBox;
        public System.Windows.Forms.Label taglabel;
        public System.Windows.Forms.TextBox engUnitstextBox;
        public System.Windows.Forms.Label engunitslabel;
        public System.Windows.Forms.TextBox hightextBox;
        public System.Windows.Forms.Label highlabel;
        public System.Windows.Forms.TextBox midtextBox;
        public System.Windows.Forms.Label midlabel;
        public System.Windows.Forms.TextBox lowtextBox;
        public System.Windows.Forms.Label lowlabel;
        public System.Windows.Forms.TextBox backColortextBox;
        public System.Windows.Forms.Label backColorlabel;
        public System.Windows.Forms.TextBox penColortextBox;
        public System.Windows.Forms.Label pencolorlabel;
        /// <summary>
        /// Point group fields. The group sits below the timer boxes and, unlike the other groups,
        /// keeps the default Top|Left anchor, so it does not widen with the control.
        /// </summary>
        public System.Windows.Forms.GroupBox pointgroupBox;
        public System.Windows.Forms.TextBox ptF5textBox;
        public System.Windows.Forms.Label ptf5label;
        public System.Windows.Forms.TextBox ptf4textBox;
        public System.Windows.Forms.Label ptf4label;
        public System.Windows.Forms.TextBox ptf3textBox;
        public System.Windows.Forms.Label ptf3label;
        public System.Windows.Forms.TextBox ptF2textBox;
        public System.Windows.Forms.Label ptF2label;
        public System.Windows.Forms.TextBox ptF1textBox;
        public System.Windows.Forms.Label ptF1label;
        public System.Windows.Forms.TextBox ptFinalFalsetextBox;
        public System.Windows.Forms.Label ptFinalFalselabel;
        public System.Windows.Forms.TextBox ptFinalConditiontextBox;
        public System.Windows.Forms.Label ptFinalConditionlabel;
        public System.Windows.Forms.TextBox ptSourceTruetextBox;
        public System.Windows.Forms.Label ptSourceTruelabel;
        public System.Windows.Forms.Label ptExcCurrentlabe;
        public System.Windows.Forms.Label ptSourceFalselabel;
        public System.Windows.Forms.Label ptDegTypeClabel;
        public System.Windows.Forms.TextBox ptEquationtextBox;
        public System.Windows.Forms.Label ptEquationlabel;
        public System.Windows.Forms.TextBox ptSourceEquationtextBox;
        public System.Windows.Forms.Label ptSourceEquationlabel;
        public System.Windows.Forms.TextBox ptfieldSizetextBox;
        public System.Windows.Forms.Label ptfieldSizelabel;
        public System.Windows.Forms.Label ptSourceConditionlabel;
        public System.Windows.Forms.TextBox ptTypetextBox;
        public System.Windows.Forms.Label ptTypelabel;
        public System.Windows.Forms.ComboBox ptExcCurrentcomboBox;
        public System.Windows.Forms.ComboBox ptDegTypeCcomboBox;
        public System.Windows.Forms.TextBox ptSourceConditiontextBox;
        public System.Windows.Forms.TextBox ptSourceFalsetextBox;
        public System.Windows.Forms.TextBox ptFinalTruetextBox;
        public System.Windows.Forms.Label ptFinalTruelabel;
        public System.Windows.Forms.TextBox ptF6textBox;
        public System.Windows.Forms.Label ptF6label;
        /// <summary>
        /// Scale group: input and output Lo/Hi fields in a narrow 82-pixel box to the right of
        /// Channel. It is anchored Top|Left|Right, so widening the control stretches it.
        /// </summary>
        public System.Windows.Forms.GroupBox scalegroupBox;
        public System.Windows.Forms.TextBox inputlotextBox;
        public System.Windows.Forms.Label inputLolabel;
        public System.Windows.Forms.Label inputlabel;
        public System.Windows.Forms.TextBox outputhitextBox;
        public System.Windows.Forms.Label outputhilabel;
        public System.Windows.Forms.TextBox outputlotextBox;
        public System.Windows.Forms.Label outputlolabel;
        public System.Windows.Forms.Label outputlabel;
        public System.Windows.Forms.TextBox inputhitextBox;
        public System.Windows.Forms.Label inputhilabel;
        /// <summary>
        /// The filter, span and offset fields are added straight to the control rather than to a
        /// group box, in the strip below Scale starting near x 555.
        /// </summary>
        public System.Windows.Forms.TextBox filterValtextBox;
        public System.Windows.Forms.Label filterVallabel;
        public System.Windows.Forms.ComboBox filterenablecomboBox;
        public System.Windows.Forms.Label filterEnablelabel;
        public System.Windows.Forms.Label spanVallabel;
        public System.Windows.Forms.TextBox spanValtextBox;
        public System.Windows.Forms.TextBox offsetvaltextBox;
        public System.Windows.Forms.Label offsetvallabel;
        /// <summary>
        /// GatedTimer group: a base point, three reset options and a days/hours/minutes/seconds
        /// split, each in a 65-pixel field.
        /// </summary>
        public System.Windows.Forms.GroupBox gatedtimergroupBox;
        public System.Windows.Forms.Label gtResetStartEnablelabel;
        public System.Windows.Forms.TextBox gtsecondstextBox;
        public System.Windows.Forms.Label gtsecondslabel;
        public System.Windows.Forms.TextBox gtminstextBox;
        public System.Windows.Forms.Label gtminslabel;
        public System.Windows.Forms.TextBox gtResetStarttextBox;
        public System.Windows.Forms.Label gtResetStartlabel;
        public System.Windows.Forms.Label gthourslabel;
        public System.Windows.Forms.Label gtResetPrintlabel;
        public System.Windows.Forms.Label gtExtResetlabel;
        public System.Windows.Forms.Label gtAutoResetlabel;
        public System.Windows.Forms.Label gtdayslabel;
        public System.Windows.Forms.TextBox gtbasepttextBox;
        public System.Windows.Forms.Label gtbaseptlabel;
        public System.Windows.Forms.ComboBox gtAutoResetcomboBox;
        public System.Windows.Forms.ComboBox gtExtResetcomboBox;
        public System.Windows.Forms.ComboBox gtResetPrintcomboBox;
        public System.Windows.Forms.TextBox gtdaystextBox;
        public System.Windows.Forms.TextBox gthourstextBox;
        public System.Windows.Forms.ComboBox gtresetstarteanblecomboBox;
        /// <summary>
        /// Totalize group mirrors the GatedTimer layout row for row and adds FlowRate and LowCutoff
        /// on a sixth row at y 122. That extra row is why it is 148 pixels tall against 124.
        /// </summary>
        public System.Windows.Forms.GroupBox totalizegroupBox;
        public System.Windows.Forms.ComboBox totalizeresetenablecomboBox;
        public System.Windows.Forms.TextBox totalizehourstextBox;
        public System.Windows.Forms.TextBox totalizedaystextBox;
        public System.Windows.Forms.ComboBox totalizeresetprintcomboBox;
        public System.Windows.Forms.ComboBox totalizeextresetcomboBox;
        public System.Windows.Forms.ComboBox totalizeautoresetcomboBox;
        public System.Windows.Forms.Label totalizeresetenablelabel;
        public System.Windows.Forms.TextBox totalizesecondstextBox;
        public System.Windows.Forms.Label totalizesecondslabel;
        public System.Windows.Forms.TextBox totalizemintstextBox;
        public System.Windows.Forms.Label totalizemintslabel;
        public System.Windows.Forms.TextBox totalizeresetstarttextBox;
        public System.Windows.Forms.Label totalizeresetstartlabel;
        public System.Windows.Forms.Label totalizehourslabel;
        public System.Windows.Forms.Label totalizeresetprintlabel;
        public System.Windows.Forms.Label totalizeextresetlabel;
        public System.Windows.Forms.Label totalizeautoresetlabel;
        public System.Windows.Forms.Label totalizedayslabel;
        public System.Windows.Forms.TextBox totlizebasepointtextBox;
        public System.Windows.Forms.Label totlizebasepointlabel;
        public System.Windows.Forms.TextBox totalizelowcutoftextBox;
        public System.Windows.Forms.Label totalizelowcutofflabel;
        public System.Windows.Forms.TextBox totalizeflowratetextBox;
        public System.Windows.Forms.Label totalizeflowratelabel;

        #endregion

        #region --- Constructor ---

        /// <summary>
        /// The controls exist only after InitializeComponent returns, so the public fields are null
        /// until construction finishes.
        /// </summary>
        public ChannelConfigCtl() { InitializeComponent(); }

        #endregion    

        #region --- Methods ---

        /// <summary>
        /// Releases the component container on an explicit dispose. Child controls are disposed by
        /// base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Guarded because finalizer-driven calls pass false and must not touch other managed
            // objects, and because components may be null.
            if (disposing && (components != null))
                components.Dispose();

            // Runs in both cases so the base control can free its window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control first, then suspends layout on the five group boxes and the
        /// control itself. This stops each position change or added child from triggering its own
        /// layout pass; ResumeLayout(false) followed by PerformLayout lays everything out once at
        /// the end. AutoScaleDimensions of 6x13 with font scaling means a font measuring 7x15 would
        /// widen every location and size by 7/6, so the 545-pixel Channel box would become about
        /// 636. The combo boxes keep the default drop-down style, so their text can differ from the
        /// True/False items.
        /// </summary>
        private void InitializeComponent()
        {
            this.changroupBox = new System.Windows.Forms.GroupBox();
            this.hightextBox = new System.Windows.Forms.TextBox();
            this.highlabel = new System.Windows.Forms.Label();
            this.midtextBox = new System.Windows.Forms.TextBox();
            this.midlabel = new System.Windows.Forms.Label();
            this.lowtextBox = new System.Windows.Forms.TextBox();
            this.lowlabel = new System.Windows.Forms.Label();
            this.backColortextBox = new System.Windows.Forms.TextBox();
            this.backColorlabel = new System.Windows.Forms.Label();
            this.penColortextBox = new System.Windows.Forms.TextBox();
            this.pencolorlabel = new System.Windows.Forms.Label();
            this.tagtextBox = new System.Windows.Forms.TextBox();
            this.taglabel = new System.Windows.Forms.Label();
            this.engUnitstextBox = new System.Windows.Forms.TextBox();
            this.engunitslabel = new System.Windows.Forms.Label();
            this.typetextBox = new System.Windows.Forms.TextBox();
            this.typelabel = new System.Windows.Forms.Label();
            this.formattextBox = new System.Windows.Forms.TextBox();
            this.formatlabel = new System.Windows.Forms.Label();
            this.almEnablecomboBox = new System.Windows.Forms.ComboBox();
            this.almEnablelabel = new System.Windows.Forms.Label();
            this.negEdgeTrigtextBox = new System.Windows.Forms.TextBox();
            this.negEdgeTriglabel = new System.Windows.Forms.Label();
            this.historyValtextBox = new System.Windows.Forms.TextBox();
            this.historyVallabel = new System.Windows.Forms.Label();
            this.realValtextBox = new System.Windows.Forms.TextBox();
            this.realVallabel = new System.Windows.Forms.Label();
            this.valuetextBox = new System.Windows.Forms.TextBox();
            this.valuelabel = new System.Windows.Forms.Label();
            this.enablecomboBox = new System.Windows.Forms.ComboBox();
            this.enablelabel = new System.Windows.Forms.Label();
            this.numbertextBox = new System.Windows.Forms.TextBox();
            this.numberlabel = new System.Windows.Forms.Label();
            this.pointgroupBox = new System.Windows.Forms.GroupBox();
            this.ptF6textBox = new System.Windows.Forms.TextBox();
            this.ptF6label = new System.Windows.Forms.Label();
            this.ptFinalTruetextBox = new System.Windows.Forms.TextBox();
            this.ptFinalTruelabel = new System.Windows.Forms.Label();
            this.ptSourceFalsetextBox = new System.Windows.Forms.TextBox();
            this.ptSourceConditiontextBox = new System.Windows.Forms.TextBox();
            this.ptDegTypeCcomboBox = new System.Windows.Forms.ComboBox();
            this.ptExcCurrentcomboBox = new System.Windows.Forms.ComboBox();
            this.ptF5textBox = new System.Windows.Forms.TextBox();
            this.ptf5label = new System.Windows.Forms.Label();
            this.ptf4textBox = new System.Windows.Forms.TextBox();
            this.ptf4label = new System.Windows.Forms.Label();
            this.ptf3textBox = new System.Windows.Forms.TextBox();
            this.ptf3label = new System.Windows.Forms.Label();
            this.ptF2textBox = new System.Windows.Forms.TextBox();
            this.ptF2label = new System.Windows.Forms.Label();
            this.ptF1textBox = new System.Windows.Forms.TextBox();
            this.ptF1label = new System.Windows.Forms.Label();
            this.ptFinalFalsetextBox = new System.Windows.Forms.TextBox();
            this.ptFinalFalselabel = new System.Windows.Forms.Label();
            this.ptFinalConditiontextBox = new System.Windows.Forms.TextBox();
            this.ptFinalConditionlabel = new System.Windows.Forms.Label();
            this.ptSourceTruetextBox = new System.Windows.Forms.TextBox();
            this.ptSourceTruelabel = new System.Windows.Forms.Label();
            this.ptExcCurrentlabe = new System.Windows.Forms.Label();
            this.ptSourceFalselabel = new System.Windows.Forms.Label();
            this.ptDegTypeClabel = new System.Windows.Forms.Label();
            this.ptEquationtextBox = new System.Windows.Forms.TextBox();
            this.ptEquationlabel = new System.Windows.Forms.Label();
            this.ptSourceEquationtextBox = new System.Windows.Forms.TextBox();
            this.ptSourceEquationlabel = new System.Windows.Forms.Label();
            this.ptfieldSizetextBox = new System.Windows.Forms.TextBox();
            this.ptfieldSizelabel = new System.Windows.Forms.Label();
            this.ptSourceConditionlabel = new System.Windows.Forms.Label();
            this.ptTypetextBox = new System.Windows.Forms.TextBox();
            this.ptTypelabel = new System.Windows.Forms.Label();
            this.scalegroupBox = new System.Windows.Forms.GroupBox();
            this.outputhitextBox = new System.Windows.Forms.TextBox();
            this.outputhilabel = new System.Windows.Forms.Label();
            this.outputlotextBox = new System.Windows.Forms.TextBox();
            this.outputlolabel = new System.Windows.Forms.Label();
            this.outputlabel = new System.Windows.Forms.Label();
            this.inputhitextBox = new System.Windows.Forms.TextBox();
            this.inputhilabel = new System.Windows.Forms.Label();
            this.inputlotextBox = new System.Windows.Forms.TextBox();
            this.inputLolabel = new System.Windows.Forms.Label();
            this.inputlabel = new System.Windows.Forms.Label();
            this.filterenablecomboBox = new System.Windows.Forms.ComboBox();
            this.filterEnablelabel = new System.Windows.Forms.Label();
            this.filterValtextBox = new System.Windows.Forms.TextBox();
            this.filterVallabel = new System.Windows.Forms.Label();
            this.spanVallabel = new System.Windows.Forms.Label();
            this.spanValtextBox = new System.Windows.Forms.TextBox();
            this.offsetvaltextBox = new System.Windows.Forms.TextBox();
            this.offsetvallabel = new System.Windows.Forms.Label();
            this.gatedtimergroupBox = new System.Windows.Forms.GroupBox();
            this.gtResetStartEnablelabel = new System.Windows.Forms.Label();
            this.gtsecondstextBox = new System.Windows.Forms.TextBox();
            this.gtsecondslabel = new System.Windows.Forms.Label();
            this.gtminstextBox = new System.Windows.Forms.TextBox();
            this.gtminslabel = new System.Windows.Forms.Label();
            this.gtResetStarttextBox = new System.Windows.Forms.TextBox();
            this.gtResetStartlabel = new System.Windows.Forms.Label();
            this.gthourslabel = new System.Windows.Forms.Label();
            this.gtResetPrintlabel = new System.Windows.Forms.Label();
            this.gtExtResetlabel = new System.Windows.Forms.Label();
            this.gtAutoResetlabel = new System.Windows.Forms.Label();
            this.gtdayslabel = new System.Windows.Forms.Label();
            this.gtbasepttextBox = new System.Windows.Forms.TextBox();
            this.gtbaseptlabel = new System.Windows.Forms.Label();
            this.gtAutoResetcomboBox = new System.Windows.Forms.ComboBox();
            this.gtExtResetcomboBox = new System.Windows.Forms.ComboBox();
            this.gtResetPrintcomboBox = new System.Windows.Forms.ComboBox();
            this.gtdaystextBox = new System.Windows.Forms.TextBox();
            this.gthourstextBox = new System.Windows.Forms.TextBox();
            this.gtresetstarteanblecomboBox = new System.Windows.Forms.ComboBox();
            this.totalizegroupBox = new System.Windows.Forms.GroupBox();
            this.totalizeresetenablecomboBox = new System.Windows.Forms.ComboBox();
            this.totalizehourstextBox = new System.Windows.Forms.TextBox();
            this.totalizedaystextBox = new System.Windows.Forms.TextBox();
            this.totalizeresetprintcomboBox = new System.Windows.Forms.ComboBox();
            this.totalizeextresetcomboBox = new System.Windows.Forms.ComboBox();
            this.totalizeautoresetcomboBox = new System.Windows.Forms.ComboBox();
            this.totalizeresetenablelabel = new System.Windows.Forms.Label();
            this.totalizesecondstextBox = new System.Windows.Forms.TextBox();
            this.totalizesecondslabel = new System.Windows.Forms.Label();
            this.totalizemintstextBox = new System.Windows.Forms.TextBox();
            this.totalizemintslabel = new System.Windows.Forms.Label();
            this.totalizeresetstarttextBox = new System.Windows.Forms.TextBox();
            this.totalizeresetstartlabel = new System.Windows.Forms.Label();
            this.totalizehourslabel = new System.Windows.Forms.Label();
            this.totalizeresetprintlabel = new System.Windows.Forms.Label();
            this.totalizeextresetlabel = new System.Windows.Forms.Label();
            this.totalizeautoresetlabel = new System.Windows.Forms.Label();
            this.totalizedayslabel = new System.Windows.Forms.Label();
            this.totlizebasepointtextBox = new System.Windows.Forms.TextBox();
            this.totlizebasepointlabel = new System.Windows.Forms.Label();
            this.totalizeflowratetextBox = new System.Windows.Forms.TextBox();
            this.totalizeflowratelabel = new System.Windows.Forms.Label();
            this.totalizelowcutoftextBox = new System.Windows.Forms.TextBox();
            this.totalizelowcutofflabel = new System.Windows.Forms.Label();
            this.changroupBox.SuspendLayout();
            this.pointgroupBox.SuspendLayout();
            this.scalegroupBox.SuspendLayout();
            this.gatedtimergroupBox.SuspendLayout();
            this.totalizegroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // changroupBox
            // 
            this.changroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.changroupBox.Controls.Add(this.hightextBox);
            this.changroupBox.Controls.Add(this.highlabel);
            this.changroupBox.Controls.Add(this.midtextBox);
            this.changroupBox.Controls.Add(this.midlabel);
            this.changroupBox.Controls.Add(this.lowtextBox);
            this.changroupBox.Controls.Add(this.lowlabel);
            this.changroupBox.Controls.Add(this.backColortextBox);
            this.changroupBox.Controls.Add(this.backColorlabel);
            this.changroupBox.Controls.Add(this.penColortextBox);
            this.changroupBox.Controls.Add(this.pencolorlabel);
            this.changroupBox.Controls.Add(this.tagtextBox);
            this.changroupBox.Controls.Add(this.taglabel);
            this.changroupBox.Controls.Add(this.engUnitstextBox);
            this.changroupBox.Controls.Add(this.engunitslabel);
            this.changroupBox.Controls.Add(this.typetextBox);
            this.changroupBox.Controls.Add(this.typelabel);
            this.changroupBox.Controls.Add(this.formattextBox);
            this.changroupBox.Controls.Add(this.formatlabel);
            this.changroupBox.Controls.Add(this.almEnablecomboBox);
            this.changroupBox.Controls.Add(this.almEnablelabel);
            this.changroupBox.Controls.Add(this.negEdgeTrigtextBox);
            this.changroupBox.Controls.Add(this.negEdgeTriglabel);
            this.changroupBox.Controls.Add(this.historyValtextBox);
            this.changroupBox.Controls.Add(this.historyVallabel);
            this.changroupBox.Controls.Add(this.realValtextBox);
            this.changroupBox.Controls.Add(this.realVallabel);
            this.changroupBox.Controls.Add(this.valuetextBox);
            this.changroupBox.Controls.Add(this.valuelabel);
            this.changroupBox.Controls.Add(this.enablecomboBox);
            this.changroupBox.Controls.Add(this.enablelabel);
            this.changroupBox.Controls.Add(this.numbertextBox);
            this.changroupBox.Controls.Add(this.numberlabel);
            this.changroupBox.Location = new System.Drawing.Point(3, 0);
            this.changroupBox.Name = "changroupBox";
            this.changroupBox.Size = new System.Drawing.Size(545, 149);
            this.changroupBox.TabIndex = 0;
            this.changroupBox.TabStop = false;
            this.changroupBox.Text = "Channel";
            // 
            // hightextBox
            // 
            this.hightextBox.BackColor = System.Drawing.SystemColors.Window;
            this.hightextBox.Location = new System.Drawing.Point(462, 118);
            this.hightextBox.Name = "hightextBox";
            this.hightextBox.ReadOnly = true;
            this.hightextBox.Size = new System.Drawing.Size(77, 20);
            this.hightextBox.TabIndex = 31;
            // 
            // highlabel
            // 
            this.highlabel.AutoSize = true;
            this.highlabel.Location = new System.Drawing.Point(378, 120);
            this.highlabel.Name = "highlabel";
            this.highlabel.Size = new System.Drawing.Size(29, 13);
            this.highlabel.TabIndex = 30;
            this.highlabel.Text = "High";
            // 
            // midtextBox
            // 
            this.midtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.midtextBox.Location = new System.Drawing.Point(462, 92);
            this.midtextBox.Name = "midtextBox";
            this.midtextBox.ReadOnly = true;
            this.midtextBox.Size = new System.Drawing.Size(77, 20);
            this.midtextBox.TabIndex = 29;
            // 
            // midlabel
            // 
            this.midlabel.AutoSize = true;
            this.midlabel.Location = new System.Drawing.Point(378, 94);
            this.midlabel.Name = "midlabel";
            this.midlabel.Size = new System.Drawing.Size(24, 13);
            this.midlabel.TabIndex = 28;
            this.midlabel.Text = "Mid";
            // 
            // lowtextBox
            // 
            this.lowtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.lowtextBox.Location = new System.Drawing.Point(462, 66);
            this.lowtextBox.Name = "lowtextBox";
            this.lowtextBox.ReadOnly = true;
            this.lowtextBox.Size = new System.Drawing.Size(77, 20);
            this.lowtextBox.TabIndex = 27;
            // 
            // lowlabel
            // 
            this.lowlabel.AutoSize = true;
            this.lowlabel.Location = new System.Drawing.Point(378, 68);
            this.lowlabel.Name = "lowlabel";
            this.lowlabel.Size = new System.Drawing.Size(27, 13);
            this.lowlabel.TabIndex = 26;
            this.lowlabel.Text = "Low";
            // 
            // backColortextBox
            // 
            this.backColortextBox.BackColor = System.Drawing.SystemColors.Window;
            this.backColortextBox.Location = new System.Drawing.Point(462, 40);
            this.backColortextBox.Name = "backColortextBox";
            this.backColortextBox.ReadOnly = true;
            this.backColortextBox.Size = new System.Drawing.Size(77, 20);
            this.backColortextBox.TabIndex = 25;
            // 
            // backColorlabel
            // 
            this.backColorlabel.AutoSize = true;
            this.backColorlabel.Location = new System.Drawing.Point(378, 42);
            this.backColorlabel.Name = "backColorlabel";
            this.backColorlabel.Size = new System.Drawing.Size(56, 13);
            this.backColorlabel.TabIndex = 24;
            this.backColorlabel.Text = "BackColor";
            // 
            // penColortextBox
            // 
            this.penColortextBox.BackColor = System.Drawing.SystemColors.Window;
            this.penColortextBox.Location = new System.Drawing.Point(462, 14);
            this.penColortextBox.Name = "penColortextBox";
            this.penColortextBox.ReadOnly = true;
            this.penColortextBox.Size = new System.Drawing.Size(77, 20);
            this.penColortextBox.TabIndex = 23;
            // 
            // pencolorlabel
            // 
            this.pencolorlabel.AutoSize = true;
            this.pencolorlabel.Location = new System.Drawing.Point(378, 17);
            this.pencolorlabel.Name = "pencolorlabel";
            this.pencolorlabel.Size = new System.Drawing.Size(50, 13);
            this.pencolorlabel.TabIndex = 22;
            this.pencolorlabel.Text = "PenColor";
            // 
            // tagtextBox
            // 
            this.tagtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.tagtextBox.Location = new System.Drawing.Point(274, 117);
            this.tagtextBox.Name = "tagtextBox";
            this.tagtextBox.ReadOnly = true;
            this.tagtextBox.Size = new System.Drawing.Size(77, 20);
            this.tagtextBox.TabIndex = 21;
            // 
            // taglabel
            // 
            this.taglabel.AutoSize = true;
            this.taglabel.Location = new System.Drawing.Point(184, 120);
            this.taglabel.Name = "taglabel";
            this.taglabel.Size = new System.Drawing.Size(26, 13);
            this.taglabel.TabIndex = 20;
            this.taglabel.Text = "Tag";
            // 
            // engUnitstextBox
            // 
            this.engUnitstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.engUnitstextBox.Location = new System.Drawing.Point(274, 91);
            this.engUnitstextBox.Name = "engUnitstextBox";
            this.engUnitstextBox.ReadOnly = true;
            this.engUnitstextBox.Size = new System.Drawing.Size(77, 20);
            this.engUnitstextBox.TabIndex = 19;
            // 
            // engunitslabel
            // 
            this.engunitslabel.AutoSize = true;
            this.engunitslabel.Location = new System.Drawing.Point(184, 94);
            this.engunitslabel.Name = "engunitslabel";
            this.engunitslabel.Size = new System.Drawing.Size(50, 13);
            this.engunitslabel.TabIndex = 18;
            this.engunitslabel.Text = "EngUnits";
            // 
            // typetextBox
            // 
            this.typetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.typetextBox.Location = new System.Drawing.Point(274, 65);
            this.typetextBox.Name = "typetextBox";
            this.typetextBox.ReadOnly = true;
            this.typetextBox.Size = new System.Drawing.Size(77, 20);
            this.typetextBox.TabIndex = 17;
            // 
            // typelabel
            // 
            this.typelabel.AutoSize = true;
            this.typelabel.Location = new System.Drawing.Point(184, 68);
            this.typelabel.Name = "typelabel";
            this.typelabel.Size = new System.Drawing.Size(31, 13);
            this.typelabel.TabIndex = 16;
            this.typelabel.Text = "Type";
            // 
            // formattextBox
            // 
            this.formattextBox.BackColor = System.Drawing.SystemColors.Window;
            this.formattextBox.Location = new System.Drawing.Point(90, 102);
            this.formattextBox.Name = "formattextBox";
            this.formattextBox.ReadOnly = true;
            this.formattextBox.Size = new System.Drawing.Size(77, 20);
            this.formattextBox.TabIndex = 15;
            // 
            // formatlabel
            // 
            this.formatlabel.AutoSize = true;
            this.formatlabel.Location = new System.Drawing.Point(6, 105);
            this.formatlabel.Name = "formatlabel";
            this.formatlabel.Size = new System.Drawing.Size(39, 13);
            this.formatlabel.TabIndex = 14;
            this.formatlabel.Text = "Format";
            // 
            // almEnablecomboBox
            // 
            this.almEnablecomboBox.FormattingEnabled = true;
            this.almEnablecomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.almEnablecomboBox.Location = new System.Drawing.Point(257, 39);
            this.almEnablecomboBox.Name = "almEnablecomboBox";
            this.almEnablecomboBox.Size = new System.Drawing.Size(94, 21);
            this.almEnablecomboBox.TabIndex = 13;
            // 
            // almEnablelabel
            // 
            this.almEnablelabel.AutoSize = true;
            this.almEnablelabel.Location = new System.Drawing.Point(184, 41);
            this.almEnablelabel.Name = "almEnablelabel";
            this.almEnablelabel.Size = new System.Drawing.Size(66, 13);
            this.almEnablelabel.TabIndex = 12;
            this.almEnablelabel.Text = "AlarmEnable";
            // 
            // negEdgeTrigtextBox
            // 
            this.negEdgeTrigtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.negEdgeTrigtextBox.Location = new System.Drawing.Point(90, 125);
            this.negEdgeTrigtextBox.Name = "negEdgeTrigtextBox";
            this.negEdgeTrigtextBox.ReadOnly = true;
            this.negEdgeTrigtextBox.Size = new System.Drawing.Size(77, 20);
            this.negEdgeTrigtextBox.TabIndex = 11;
            // 
            // negEdgeTriglabel
            // 
            this.negEdgeTriglabel.AutoSize = true;
            this.negEdgeTriglabel.Location = new System.Drawing.Point(6, 128);
            this.negEdgeTriglabel.Name = "negEdgeTriglabel";
            this.negEdgeTriglabel.Size = new System.Drawing.Size(70, 13);
            this.negEdgeTriglabel.TabIndex = 10;
            this.negEdgeTriglabel.Text = "NegEdgeTrig";
            // 
            // historyValtextBox
            // 
            this.historyValtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.historyValtextBox.Location = new System.Drawing.Point(90, 79);
            this.historyValtextBox.Name = "historyValtextBox";
            this.historyValtextBox.ReadOnly = true;
            this.historyValtextBox.Size = new System.Drawing.Size(77, 20);
            this.historyValtextBox.TabIndex = 9;
            // 
            // historyVallabel
            // 
            this.historyVallabel.AutoSize = true;
            this.historyVallabel.Location = new System.Drawing.Point(6, 82);
            this.historyVallabel.Name = "historyVallabel";
            this.historyVallabel.Size = new System.Drawing.Size(66, 13);
            this.historyVallabel.TabIndex = 8;
            this.historyVallabel.Text = "HistoryValue";
            // 
            // realValtextBox
            // 
            this.realValtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.realValtextBox.Location = new System.Drawing.Point(90, 57);
            this.realValtextBox.Name = "realValtextBox";
            this.realValtextBox.ReadOnly = true;
            this.realValtextBox.Size = new System.Drawing.Size(77, 20);
            this.realValtextBox.TabIndex = 7;
            // 
            // realVallabel
            // 
            this.realVallabel.AutoSize = true;
            this.realVallabel.Location = new System.Drawing.Point(6, 60);
            this.realVallabel.Name = "realVallabel";
            this.realVallabel.Size = new System.Drawing.Size(56, 13);
            this.realVallabel.TabIndex = 6;
            this.realVallabel.Text = "RealValue";
            // 
            // valuetextBox
            // 
            this.valuetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.valuetextBox.Location = new System.Drawing.Point(90, 35);
            this.valuetextBox.Name = "valuetextBox";
            this.valuetextBox.ReadOnly = true;
            this.valuetextBox.Size = new System.Drawing.Size(77, 20);
            this.valuetextBox.TabIndex = 5;
            // 
            // valuelabel
            // 
            this.valuelabel.AutoSize = true;
            this.valuelabel.Location = new System.Drawing.Point(6, 38);
            this.valuelabel.Name = "valuelabel";
            this.valuelabel.Size = new System.Drawing.Size(34, 13);
            this.valuelabel.TabIndex = 4;
            this.valuelabel.Text = "Value";
            // 
            // enablecomboBox
            // 
            this.enablecomboBox.FormattingEnabled = true;
            this.enablecomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.enablecomboBox.Location = new System.Drawing.Point(257, 13);
            this.enablecomboBox.Name = "enablecomboBox";
            this.enablecomboBox.Size = new System.Drawing.Size(94, 21);
            this.enablecomboBox.TabIndex = 3;
            // 
            // enablelabel
            // 
            this.enablelabel.AutoSize = true;
            this.enablelabel.Location = new System.Drawing.Point(184, 16);
            this.enablelabel.Name = "enablelabel";
            this.enablelabel.Size = new System.Drawing.Size(40, 13);
            this.enablelabel.TabIndex = 2;
            this.enablelabel.Text = "Enable";
            // 
            // numbertextBox
            // 
            this.numbertextBox.BackColor = System.Drawing.SystemColors.Window;
            this.numbertextBox.Location = new System.Drawing.Point(90, 13);
            this.numbertextBox.Name = "numbertextBox";
            this.numbertextBox.ReadOnly = true;
            this.numbertextBox.Size = new System.Drawing.Size(77, 20);
            this.numbertextBox.TabIndex = 1;
            // 
            // numberlabel
            // 
            this.numberlabel.AutoSize = true;
            this.numberlabel.Location = new System.Drawing.Point(6, 16);
            this.numberlabel.Name = "numberlabel";
            this.numberlabel.Size = new System.Drawing.Size(44, 13);
            this.numberlabel.TabIndex = 0;
            this.numberlabel.Text = "Number";
            // 
            // pointgroupBox
            // 
            this.pointgroupBox.Controls.Add(this.ptF6textBox);
            this.pointgroupBox.Controls.Add(this.ptF6label);
            this.pointgroupBox.Controls.Add(this.ptFinalTruetextBox);
            this.pointgroupBox.Controls.Add(this.ptFinalTruelabel);
            this.pointgroupBox.Controls.Add(this.ptSourceFalsetextBox);
            this.pointgroupBox.Controls.Add(this.ptSourceConditiontextBox);
            this.pointgroupBox.Controls.Add(this.ptDegTypeCcomboBox);
            this.pointgroupBox.Controls.Add(this.ptExcCurrentcomboBox);
            this.pointgroupBox.Controls.Add(this.ptF5textBox);
            this.pointgroupBox.Controls.Add(this.ptf5label);
            this.pointgroupBox.Controls.Add(this.ptf4textBox);
            this.pointgroupBox.Controls.Add(this.ptf4label);
            this.pointgroupBox.Controls.Add(this.ptf3textBox);
            this.pointgroupBox.Controls.Add(this.ptf3label);
            this.pointgroupBox.Controls.Add(this.ptF2textBox);
            this.pointgroupBox.Controls.Add(this.ptF2label);
            this.pointgroupBox.Controls.Add(this.ptF1textBox);
            this.pointgroupBox.Controls.Add(this.ptF1label);
            this.pointgroupBox.Controls.Add(this.ptFinalFalsetextBox);
            this.pointgroupBox.Controls.Add(this.ptFinalFalselabel);
            this.pointgroupBox.Controls.Add(this.ptFinalConditiontextBox);
            this.pointgroupBox.Controls.Add(this.ptFinalConditionlabel);
            this.pointgroupBox.Controls.Add(this.ptSourceTruetextBox);
            this.pointgroupBox.Controls.Add(this.ptSourceTruelabel);
            this.pointgroupBox.Controls.Add(this.ptExcCurrentlabe);
            this.pointgroupBox.Controls.Add(this.ptSourceFalselabel);
            this.pointgroupBox.Controls.Add(this.ptDegTypeClabel);
            this.pointgroupBox.Controls.Add(this.ptEquationtextBox);
            this.pointgroupBox.Controls.Add(this.ptEquationlabel);
            this.pointgroupBox.Controls.Add(this.ptSourceEquationtextBox);
            this.pointgroupBox.Controls.Add(this.ptSourceEquationlabel);
            this.pointgroupBox.Controls.Add(this.ptfieldSizetextBox);
            this.pointgroupBox.Controls.Add(this.ptfieldSizelabel);
            this.pointgroupBox.Controls.Add(this.ptSourceConditionlabel);
            this.pointgroupBox.Controls.Add(this.ptTypetextBox);
            this.pointgroupBox.Controls.Add(this.ptTypelabel);
            this.pointgroupBox.Location = new System.Drawing.Point(3, 297);
            this.pointgroupBox.Name = "pointgroupBox";
            this.pointgroupBox.Size = new System.Drawing.Size(545, 145);
            this.pointgroupBox.TabIndex = 1;
            this.pointgroupBox.TabStop = false;
            this.pointgroupBox.Text = "Point";
            // 
            // ptF6textBox
            // 
            this.ptF6textBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptF6textBox.Location = new System.Drawing.Point(462, 119);
            this.ptF6textBox.Name = "ptF6textBox";
            this.ptF6textBox.ReadOnly = true;
            this.ptF6textBox.Size = new System.Drawing.Size(77, 20);
            this.ptF6textBox.TabIndex = 39;
            // 
            // ptF6label
            // 
            this.ptF6label.AutoSize = true;
            this.ptF6label.Location = new System.Drawing.Point(429, 122);
            this.ptF6label.Name = "ptF6label";
            this.ptF6label.Size = new System.Drawing.Size(19, 13);
            this.ptF6label.TabIndex = 38;
            this.ptF6label.Text = "F6";
            // 
            // ptFinalTruetextBox
            // 
            this.ptFinalTruetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptFinalTruetextBox.Location = new System.Drawing.Point(312, 119);
            this.ptFinalTruetextBox.Name = "ptFinalTruetextBox";
            this.ptFinalTruetextBox.ReadOnly = true;
            this.ptFinalTruetextBox.Size = new System.Drawing.Size(86, 20);
            this.ptFinalTruetextBox.TabIndex = 37;
            // 
            // ptFinalTruelabel
            // 
            this.ptFinalTruelabel.AutoSize = true;
            this.ptFinalTruelabel.Location = new System.Drawing.Point(206, 122);
            this.ptFinalTruelabel.Name = "ptFinalTruelabel";
            this.ptFinalTruelabel.Size = new System.Drawing.Size(51, 13);
            this.ptFinalTruelabel.TabIndex = 36;
            this.ptFinalTruelabel.Text = "FinalTrue";
            // 
            // ptSourceFalsetextBox
            // 
            this.ptSourceFalsetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptSourceFalsetextBox.Location = new System.Drawing.Point(312, 34);
            this.ptSourceFalsetextBox.Name = "ptSourceFalsetextBox";
            this.ptSourceFalsetextBox.ReadOnly = true;
            this.ptSourceFalsetextBox.Size = new System.Drawing.Size(86, 20);
            this.ptSourceFalsetextBox.TabIndex = 35;
            // 
            // ptSourceConditiontextBox
            // 
            this.ptSourceConditiontextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptSourceConditiontextBox.Location = new System.Drawing.Point(312, 13);
            this.ptSourceConditiontextBox.Name = "ptSourceConditiontextBox";
            this.ptSourceConditiontextBox.ReadOnly = true;
            this.ptSourceConditiontextBox.Size = new System.Drawing.Size(86, 20);
            this.ptSourceConditiontextBox.TabIndex = 34;
            // 
            // ptDegTypeCcomboBox
            // 
            this.ptDegTypeCcomboBox.FormattingEnabled = true;
            this.ptDegTypeCcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.ptDegTypeCcomboBox.Location = new System.Drawing.Point(105, 119);
            this.ptDegTypeCcomboBox.Name = "ptDegTypeCcomboBox";
            this.ptDegTypeCcomboBox.Size = new System.Drawing.Size(77, 21);
            this.ptDegTypeCcomboBox.TabIndex = 33;
            // 
            // ptExcCurrentcomboBox
            // 
            this.ptExcCurrentcomboBox.FormattingEnabled = true;
            this.ptExcCurrentcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.ptExcCurrentcomboBox.Location = new System.Drawing.Point(105, 97);
            this.ptExcCurrentcomboBox.Name = "ptExcCurrentcomboBox";
            this.ptExcCurrentcomboBox.Size = new System.Drawing.Size(77, 21);
            this.ptExcCurrentcomboBox.TabIndex = 32;
            // 
            // ptF5textBox
            // 
            this.ptF5textBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptF5textBox.Location = new System.Drawing.Point(462, 97);
            this.ptF5textBox.Name = "ptF5textBox";
            this.ptF5textBox.ReadOnly = true;
            this.ptF5textBox.Size = new System.Drawing.Size(77, 20);
            this.ptF5textBox.TabIndex = 31;
            // 
            // ptf5label
            // 
            this.ptf5label.AutoSize = true;
            this.ptf5label.Location = new System.Drawing.Point(429, 100);
            this.ptf5label.Name = "ptf5label";
            this.ptf5label.Size = new System.Drawing.Size(19, 13);
            this.ptf5label.TabIndex = 30;
            this.ptf5label.Text = "F5";
            // 
            // ptf4textBox
            // 
            this.ptf4textBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptf4textBox.Location = new System.Drawing.Point(462, 76);
            this.ptf4textBox.Name = "ptf4textBox";
            this.ptf4textBox.ReadOnly = true;
            this.ptf4textBox.Size = new System.Drawing.Size(77, 20);
            this.ptf4textBox.TabIndex = 29;
            // 
            // ptf4label
            // 
            this.ptf4label.AutoSize = true;
            this.ptf4label.Location = new System.Drawing.Point(429, 79);
            this.ptf4label.Name = "ptf4label";
            this.ptf4label.Size = new System.Drawing.Size(19, 13);
            this.ptf4label.TabIndex = 28;
            this.ptf4label.Text = "F4";
            // 
            // ptf3textBox
            // 
            this.ptf3textBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptf3textBox.Location = new System.Drawing.Point(462, 55);
            this.ptf3textBox.Name = "ptf3textBox";
            this.ptf3textBox.ReadOnly = true;
            this.ptf3textBox.Size = new System.Drawing.Size(77, 20);
            this.ptf3textBox.TabIndex = 27;
            // 
            // ptf3label
            // 
            this.ptf3label.AutoSize = true;
            this.ptf3label.Location = new System.Drawing.Point(429, 58);
            this.ptf3label.Name = "ptf3label";
            this.ptf3label.Size = new System.Drawing.Size(19, 13);
            this.ptf3label.TabIndex = 26;
            this.ptf3label.Text = "F3";
            // 
            // ptF2textBox
            // 
            this.ptF2textBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptF2textBox.Location = new System.Drawing.Point(462, 34);
            this.ptF2textBox.Name = "ptF2textBox";
            this.ptF2textBox.ReadOnly = true;
            this.ptF2textBox.Size = new System.Drawing.Size(77, 20);
            this.ptF2textBox.TabIndex = 25;
            // 
            // ptF2label
            // 
            this.ptF2label.AutoSize = true;
            this.ptF2label.Location = new System.Drawing.Point(429, 37);
            this.ptF2label.Name = "ptF2label";
            this.ptF2label.Size = new System.Drawing.Size(19, 13);
            this.ptF2label.TabIndex = 24;
            this.ptF2label.Text = "F2";
            // 
            // ptF1textBox
            // 
            this.ptF1textBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptF1textBox.Location = new System.Drawing.Point(462, 13);
            this.ptF1textBox.Name = "ptF1textBox";
            this.ptF1textBox.ReadOnly = true;
            this.ptF1textBox.Size = new System.Drawing.Size(77, 20);
            this.ptF1textBox.TabIndex = 23;
            // 
            // ptF1label
            // 
            this.ptF1label.AutoSize = true;
            this.ptF1label.Location = new System.Drawing.Point(429, 16);
            this.ptF1label.Name = "ptF1label";
            this.ptF1label.Size = new System.Drawing.Size(19, 13);
            this.ptF1label.TabIndex = 22;
            this.ptF1label.Text = "F1";
            // 
            // ptFinalFalsetextBox
            // 
            this.ptFinalFalsetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptFinalFalsetextBox.Location = new System.Drawing.Point(312, 97);
            this.ptFinalFalsetextBox.Name = "ptFinalFalsetextBox";
            this.ptFinalFalsetextBox.ReadOnly = true;
            this.ptFinalFalsetextBox.Size = new System.Drawing.Size(86, 20);
            this.ptFinalFalsetextBox.TabIndex = 21;
            // 
            // ptFinalFalselabel
            // 
            this.ptFinalFalselabel.AutoSize = true;
            this.ptFinalFalselabel.Location = new System.Drawing.Point(206, 100);
            this.ptFinalFalselabel.Name = "ptFinalFalselabel";
            this.ptFinalFalselabel.Size = new System.Drawing.Size(54, 13);
            this.ptFinalFalselabel.TabIndex = 20;
            this.ptFinalFalselabel.Text = "FinalFalse";
            // 
            // ptFinalConditiontextBox
            // 
            this.ptFinalConditiontextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptFinalConditiontextBox.Location = new System.Drawing.Point(312, 76);
            this.ptFinalConditiontextBox.Name = "ptFinalConditiontextBox";
            this.ptFinalConditiontextBox.ReadOnly = true;
            this.ptFinalConditiontextBox.Size = new System.Drawing.Size(86, 20);
            this.ptFinalConditiontextBox.TabIndex = 19;
            // 
            // ptFinalConditionlabel
            // 
            this.ptFinalConditionlabel.AutoSize = true;
            this.ptFinalConditionlabel.Location = new System.Drawing.Point(206, 79);
            this.ptFinalConditionlabel.Name = "ptFinalConditionlabel";
            this.ptFinalConditionlabel.Size = new System.Drawing.Size(73, 13);
            this.ptFinalConditionlabel.TabIndex = 18;
            this.ptFinalConditionlabel.Text = "FinalCondition";
            // 
            // ptSourceTruetextBox
            // 
            this.ptSourceTruetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptSourceTruetextBox.Location = new System.Drawing.Point(312, 55);
            this.ptSourceTruetextBox.Name = "ptSourceTruetextBox";
            this.ptSourceTruetextBox.ReadOnly = true;
            this.ptSourceTruetextBox.Size = new System.Drawing.Size(86, 20);
            this.ptSourceTruetextBox.TabIndex = 17;
            // 
            // ptSourceTruelabel
            // 
            this.ptSourceTruelabel.AutoSize = true;
            this.ptSourceTruelabel.Location = new System.Drawing.Point(206, 58);
            this.ptSourceTruelabel.Name = "ptSourceTruelabel";
            this.ptSourceTruelabel.Size = new System.Drawing.Size(63, 13);
            this.ptSourceTruelabel.TabIndex = 16;
            this.ptSourceTruelabel.Text = "SourceTrue";
            // 
            // ptExcCurrentlabe
            // 
            this.ptExcCurrentlabe.AutoSize = true;
            this.ptExcCurrentlabe.Location = new System.Drawing.Point(6, 100);
            this.ptExcCurrentlabe.Name = "ptExcCurrentlabe";
            this.ptExcCurrentlabe.Size = new System.Drawing.Size(59, 13);
            this.ptExcCurrentlabe.TabIndex = 14;
            this.ptExcCurrentlabe.Text = "ExcCurrent";
            // 
            // ptSourceFalselabel
            // 
            this.ptSourceFalselabel.AutoSize = true;
            this.ptSourceFalselabel.Location = new System.Drawing.Point(206, 37);
            this.ptSourceFalselabel.Name = "ptSourceFalselabel";
            this.ptSourceFalselabel.Size = new System.Drawing.Size(66, 13);
            this.ptSourceFalselabel.TabIndex = 12;
            this.ptSourceFalselabel.Text = "SourceFalse";
            // 
            // ptDegTypeClabel
            // 
            this.ptDegTypeClabel.AutoSize = true;
            this.ptDegTypeClabel.Location = new System.Drawing.Point(6, 122);
            this.ptDegTypeClabel.Name = "ptDegTypeClabel";
            this.ptDegTypeClabel.Size = new System.Drawing.Size(58, 13);
            this.ptDegTypeClabel.TabIndex = 10;
            this.ptDegTypeClabel.Text = "DegTypeC";
            // 
            // ptEquationtextBox
            // 
            this.ptEquationtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptEquationtextBox.Location = new System.Drawing.Point(105, 76);
            this.ptEquationtextBox.Name = "ptEquationtextBox";
            this.ptEquationtextBox.ReadOnly = true;
            this.ptEquationtextBox.Size = new System.Drawing.Size(77, 20);
            this.ptEquationtextBox.TabIndex = 9;
            // 
            // ptEquationlabel
            // 
            this.ptEquationlabel.AutoSize = true;
            this.ptEquationlabel.Location = new System.Drawing.Point(6, 79);
            this.ptEquationlabel.Name = "ptEquationlabel";
            this.ptEquationlabel.Size = new System.Drawing.Size(49, 13);
            this.ptEquationlabel.TabIndex = 8;
            this.ptEquationlabel.Text = "Equation";
            // 
            // ptSourceEquationtextBox
            // 
            this.ptSourceEquationtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptSourceEquationtextBox.Location = new System.Drawing.Point(105, 55);
            this.ptSourceEquationtextBox.Name = "ptSourceEquationtextBox";
            this.ptSourceEquationtextBox.ReadOnly = true;
            this.ptSourceEquationtextBox.Size = new System.Drawing.Size(77, 20);
            this.ptSourceEquationtextBox.TabIndex = 7;
            // 
            // ptSourceEquationlabel
            // 
            this.ptSourceEquationlabel.AutoSize = true;
            this.ptSourceEquationlabel.Location = new System.Drawing.Point(6, 58);
            this.ptSourceEquationlabel.Name = "ptSourceEquationlabel";
            this.ptSourceEquationlabel.Size = new System.Drawing.Size(83, 13);
            this.ptSourceEquationlabel.TabIndex = 6;
            this.ptSourceEquationlabel.Text = "SourceEquation";
            // 
            // ptfieldSizetextBox
            // 
            this.ptfieldSizetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptfieldSizetextBox.Location = new System.Drawing.Point(105, 34);
            this.ptfieldSizetextBox.Name = "ptfieldSizetextBox";
            this.ptfieldSizetextBox.ReadOnly = true;
            this.ptfieldSizetextBox.Size = new System.Drawing.Size(77, 20);
            this.ptfieldSizetextBox.TabIndex = 5;
            // 
            // ptfieldSizelabel
            // 
            this.ptfieldSizelabel.AutoSize = true;
            this.ptfieldSizelabel.Location = new System.Drawing.Point(6, 37);
            this.ptfieldSizelabel.Name = "ptfieldSizelabel";
            this.ptfieldSizelabel.Size = new System.Drawing.Size(49, 13);
            this.ptfieldSizelabel.TabIndex = 4;
            this.ptfieldSizelabel.Text = "FieldSize";
            // 
            // ptSourceConditionlabel
            // 
            this.ptSourceConditionlabel.AutoSize = true;
            this.ptSourceConditionlabel.Location = new System.Drawing.Point(204, 16);
            this.ptSourceConditionlabel.Name = "ptSourceConditionlabel";
            this.ptSourceConditionlabel.Size = new System.Drawing.Size(85, 13);
            this.ptSourceConditionlabel.TabIndex = 2;
            this.ptSourceConditionlabel.Text = "SourceCondition";
            // 
            // ptTypetextBox
            // 
            this.ptTypetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ptTypetextBox.Location = new System.Drawing.Point(105, 13);
            this.ptTypetextBox.Name = "ptTypetextBox";
            this.ptTypetextBox.ReadOnly = true;
            this.ptTypetextBox.Size = new System.Drawing.Size(77, 20);
            this.ptTypetextBox.TabIndex = 1;
            // 
            // ptTypelabel
            // 
            this.ptTypelabel.AutoSize = true;
            this.ptTypelabel.Location = new System.Drawing.Point(6, 16);
            this.ptTypelabel.Name = "ptTypelabel";
            this.ptTypelabel.Size = new System.Drawing.Size(31, 13);
            this.ptTypelabel.TabIndex = 0;
            this.ptTypelabel.Text = "Type";
            // 
            // scalegroupBox
            // 
            this.scalegroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scalegroupBox.Controls.Add(this.outputhitextBox);
            this.scalegroupBox.Controls.Add(this.outputhilabel);
            this.scalegroupBox.Controls.Add(this.outputlotextBox);
            this.scalegroupBox.Controls.Add(this.outputlolabel);
            this.scalegroupBox.Controls.Add(this.outputlabel);
            this.scalegroupBox.Controls.Add(this.inputhitextBox);
            this.scalegroupBox.Controls.Add(this.inputhilabel);
            this.scalegroupBox.Controls.Add(this.inputlotextBox);
            this.scalegroupBox.Controls.Add(this.inputLolabel);
            this.scalegroupBox.Controls.Add(this.inputlabel);
            this.scalegroupBox.Location = new System.Drawing.Point(554, 3);
            this.scalegroupBox.Name = "scalegroupBox";
            this.scalegroupBox.Size = new System.Drawing.Size(82, 146);
            this.scalegroupBox.TabIndex = 2;
            this.scalegroupBox.TabStop = false;
            this.scalegroupBox.Text = "Scale";
            // 
            // outputhitextBox
            // 
            this.outputhitextBox.BackColor = System.Drawing.SystemColors.Window;
            this.outputhitextBox.Location = new System.Drawing.Point(28, 121);
            this.outputhitextBox.Name = "outputhitextBox";
            this.outputhitextBox.ReadOnly = true;
            this.outputhitextBox.Size = new System.Drawing.Size(48, 20);
            this.outputhitextBox.TabIndex = 33;
            // 
            // outputhilabel
            // 
            this.outputhilabel.AutoSize = true;
            this.outputhilabel.Location = new System.Drawing.Point(1, 124);
            this.outputhilabel.Name = "outputhilabel";
            this.outputhilabel.Size = new System.Drawing.Size(17, 13);
            this.outputhilabel.TabIndex = 32;
            this.outputhilabel.Text = "Hi";
            // 
            // outputlotextBox
            // 
            this.outputlotextBox.BackColor = System.Drawing.SystemColors.Window;
            this.outputlotextBox.Location = new System.Drawing.Point(28, 99);
            this.outputlotextBox.Name = "outputlotextBox";
            this.outputlotextBox.ReadOnly = true;
            this.outputlotextBox.Size = new System.Drawing.Size(48, 20);
            this.outputlotextBox.TabIndex = 31;
            // 
            // outputlolabel
            // 
            this.outputlolabel.AutoSize = true;
            this.outputlolabel.Location = new System.Drawing.Point(1, 102);
            this.outputlolabel.Name = "outputlolabel";
            this.outputlolabel.Size = new System.Drawing.Size(19, 13);
            this.outputlolabel.TabIndex = 30;
            this.outputlolabel.Text = "Lo";
            // 
            // outputlabel
            // 
            this.outputlabel.AutoSize = true;
            this.outputlabel.Location = new System.Drawing.Point(1, 83);
            this.outputlabel.Name = "outputlabel";
            this.outputlabel.Size = new System.Drawing.Size(42, 13);
            this.outputlabel.TabIndex = 29;
            this.outputlabel.Text = "Output:";
            // 
            // inputhitextBox
            // 
            this.inputhitextBox.BackColor = System.Drawing.SystemColors.Window;
            this.inputhitextBox.Location = new System.Drawing.Point(28, 57);
            this.inputhitextBox.Name = "inputhitextBox";
            this.inputhitextBox.ReadOnly = true;
            this.inputhitextBox.Size = new System.Drawing.Size(48, 20);
            this.inputhitextBox.TabIndex = 28;
            // 
            // inputhilabel
            // 
            this.inputhilabel.AutoSize = true;
            this.inputhilabel.Location = new System.Drawing.Point(1, 60);
            this.inputhilabel.Name = "inputhilabel";
            this.inputhilabel.Size = new System.Drawing.Size(17, 13);
            this.inputhilabel.TabIndex = 27;
            this.inputhilabel.Text = "Hi";
            // 
            // inputlotextBox
            // 
            this.inputlotextBox.BackColor = System.Drawing.SystemColors.Window;
            this.inputlotextBox.Location = new System.Drawing.Point(28, 35);
            this.inputlotextBox.Name = "inputlotextBox";
            this.inputlotextBox.ReadOnly = true;
            this.inputlotextBox.Size = new System.Drawing.Size(48, 20);
            this.inputlotextBox.TabIndex = 26;
            // 
            // inputLolabel
            // 
            this.inputLolabel.AutoSize = true;
            this.inputLolabel.Location = new System.Drawing.Point(1, 39);
            this.inputLolabel.Name = "inputLolabel";
            this.inputLolabel.Size = new System.Drawing.Size(19, 13);
            this.inputLolabel.TabIndex = 4;
            this.inputLolabel.Text = "Lo";
            // 
            // inputlabel
            // 
            this.inputlabel.AutoSize = true;
            this.inputlabel.Location = new System.Drawing.Point(1, 17);
            this.inputlabel.Name = "inputlabel";
            this.inputlabel.Size = new System.Drawing.Size(34, 13);
            this.inputlabel.TabIndex = 3;
            this.inputlabel.Text = "Input:";
            // 
            // filterenablecomboBox
            // 
            this.filterenablecomboBox.FormattingEnabled = true;
            this.filterenablecomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.filterenablecomboBox.Location = new System.Drawing.Point(558, 384);
            this.filterenablecomboBox.Name = "filterenablecomboBox";
            this.filterenablecomboBox.Size = new System.Drawing.Size(70, 21);
            this.filterenablecomboBox.TabIndex = 30;
            // 
            // filterEnablelabel
            // 
            this.filterEnablelabel.AutoSize = true;
            this.filterEnablelabel.Location = new System.Drawing.Point(555, 373);
            this.filterEnablelabel.Name = "filterEnablelabel";
            this.filterEnablelabel.Size = new System.Drawing.Size(65, 13);
            this.filterEnablelabel.TabIndex = 29;
            this.filterEnablelabel.Text = "Filter Enable";
            // 
            // filterValtextBox
            // 
            this.filterValtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.filterValtextBox.Location = new System.Drawing.Point(558, 420);
            this.filterValtextBox.Name = "filterValtextBox";
            this.filterValtextBox.ReadOnly = true;
            this.filterValtextBox.Size = new System.Drawing.Size(70, 20);
            this.filterValtextBox.TabIndex = 26;
            // 
            // filterVallabel
            // 
            this.filterVallabel.AutoSize = true;
            this.filterVallabel.Location = new System.Drawing.Point(555, 408);
            this.filterVallabel.Name = "filterVallabel";
            this.filterVallabel.Size = new System.Drawing.Size(59, 13);
            this.filterVallabel.TabIndex = 4;
            this.filterVallabel.Text = "Filter Value";
            // 
            // spanVallabel
            // 
            this.spanVallabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spanVallabel.AutoSize = true;
            this.spanVallabel.Location = new System.Drawing.Point(555, 302);
            this.spanVallabel.Name = "spanVallabel";
            this.spanVallabel.Size = new System.Drawing.Size(62, 13);
            this.spanVallabel.TabIndex = 30;
            this.spanVallabel.Text = "Span Value";
            // 
            // spanValtextBox
            // 
            this.spanValtextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spanValtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.spanValtextBox.Location = new System.Drawing.Point(558, 315);
            this.spanValtextBox.Name = "spanValtextBox";
            this.spanValtextBox.ReadOnly = true;
            this.spanValtextBox.Size = new System.Drawing.Size(72, 20);
            this.spanValtextBox.TabIndex = 34;
            // 
            // offsetvaltextBox
            // 
            this.offsetvaltextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offsetvaltextBox.BackColor = System.Drawing.SystemColors.Window;
            this.offsetvaltextBox.Location = new System.Drawing.Point(558, 350);
            this.offsetvaltextBox.Name = "offsetvaltextBox";
            this.offsetvaltextBox.ReadOnly = true;
            this.offsetvaltextBox.Size = new System.Drawing.Size(72, 20);
            this.offsetvaltextBox.TabIndex = 36;
            // 
            // offsetvallabel
            // 
            this.offsetvallabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offsetvallabel.AutoSize = true;
            this.offsetvallabel.Location = new System.Drawing.Point(555, 338);
            this.offsetvallabel.Name = "offsetvallabel";
            this.offsetvallabel.Size = new System.Drawing.Size(65, 13);
            this.offsetvallabel.TabIndex = 35;
            this.offsetvallabel.Text = "Offset Value";
            // 
            // gatedtimergroupBox
            // 
            this.gatedtimergroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gatedtimergroupBox.Controls.Add(this.gtresetstarteanblecomboBox);
            this.gatedtimergroupBox.Controls.Add(this.gthourstextBox);
            this.gatedtimergroupBox.Controls.Add(this.gtdaystextBox);
            this.gatedtimergroupBox.Controls.Add(this.gtResetPrintcomboBox);
            this.gatedtimergroupBox.Controls.Add(this.gtExtResetcomboBox);
            this.gatedtimergroupBox.Controls.Add(this.gtAutoResetcomboBox);
            this.gatedtimergroupBox.Controls.Add(this.gtResetStartEnablelabel);
            this.gatedtimergroupBox.Controls.Add(this.gtsecondstextBox);
            this.gatedtimergroupBox.Controls.Add(this.gtsecondslabel);
            this.gatedtimergroupBox.Controls.Add(this.gtminstextBox);
            this.gatedtimergroupBox.Controls.Add(this.gtminslabel);
            this.gatedtimergroupBox.Controls.Add(this.gtResetStarttextBox);
            this.gatedtimergroupBox.Controls.Add(this.gtResetStartlabel);
            this.gatedtimergroupBox.Controls.Add(this.gthourslabel);
            this.gatedtimergroupBox.Controls.Add(this.gtResetPrintlabel);
            this.gatedtimergroupBox.Controls.Add(this.gtExtResetlabel);
            this.gatedtimergroupBox.Controls.Add(this.gtAutoResetlabel);
            this.gatedtimergroupBox.Controls.Add(this.gtdayslabel);
            this.gatedtimergroupBox.Controls.Add(this.gtbasepttextBox);
            this.gatedtimergroupBox.Controls.Add(this.gtbaseptlabel);
            this.gatedtimergroupBox.Location = new System.Drawing.Point(3, 151);
            this.gatedtimergroupBox.Name = "gatedtimergroupBox";
            this.gatedtimergroupBox.Size = new System.Drawing.Size(312, 124);
            this.gatedtimergroupBox.TabIndex = 37;
            this.gatedtimergroupBox.TabStop = false;
            this.gatedtimergroupBox.Text = "GatedTimer";
            // 
            // gtResetStartEnablelabel
            // 
            this.gtResetStartEnablelabel.AutoSize = true;
            this.gtResetStartEnablelabel.Location = new System.Drawing.Point(148, 101);
            this.gtResetStartEnablelabel.Name = "gtResetStartEnablelabel";
            this.gtResetStartEnablelabel.Size = new System.Drawing.Size(90, 13);
            this.gtResetStartEnablelabel.TabIndex = 20;
            this.gtResetStartEnablelabel.Text = "ResetStartEnable";
            // 
            // gtsecondstextBox
            // 
            this.gtsecondstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.gtsecondstextBox.Location = new System.Drawing.Point(244, 78);
            this.gtsecondstextBox.Name = "gtsecondstextBox";
            this.gtsecondstextBox.ReadOnly = true;
            this.gtsecondstextBox.Size = new System.Drawing.Size(65, 20);
            this.gtsecondstextBox.TabIndex = 19;
            // 
            // gtsecondslabel
            // 
            this.gtsecondslabel.AutoSize = true;
            this.gtsecondslabel.Location = new System.Drawing.Point(148, 79);
            this.gtsecondslabel.Name = "gtsecondslabel";
            this.gtsecondslabel.Size = new System.Drawing.Size(49, 13);
            this.gtsecondslabel.TabIndex = 18;
            this.gtsecondslabel.Text = "Seconds";
            // 
            // gtminstextBox
            // 
            this.gtminstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.gtminstextBox.Location = new System.Drawing.Point(244, 56);
            this.gtminstextBox.Name = "gtminstextBox";
            this.gtminstextBox.ReadOnly = true;
            this.gtminstextBox.Size = new System.Drawing.Size(65, 20);
            this.gtminstextBox.TabIndex = 17;
            // 
            // gtminslabel
            // 
            this.gtminslabel.AutoSize = true;
            this.gtminslabel.Location = new System.Drawing.Point(148, 57);
            this.gtminslabel.Name = "gtminslabel";
            this.gtminslabel.Size = new System.Drawing.Size(44, 13);
            this.gtminslabel.TabIndex = 16;
            this.gtminslabel.Text = "Minutes";
            // 
            // gtResetStarttextBox
            // 
            this.gtResetStarttextBox.BackColor = System.Drawing.SystemColors.Window;
            this.gtResetStarttextBox.Location = new System.Drawing.Point(73, 101);
            this.gtResetStarttextBox.Name = "gtResetStarttextBox";
            this.gtResetStarttextBox.ReadOnly = true;
            this.gtResetStarttextBox.Size = new System.Drawing.Size(65, 20);
            this.gtResetStarttextBox.TabIndex = 15;
            // 
            // gtResetStartlabel
            // 
            this.gtResetStartlabel.AutoSize = true;
            this.gtResetStartlabel.Location = new System.Drawing.Point(1, 101);
            this.gtResetStartlabel.Name = "gtResetStartlabel";
            this.gtResetStartlabel.Size = new System.Drawing.Size(57, 13);
            this.gtResetStartlabel.TabIndex = 14;
            this.gtResetStartlabel.Text = "ResetStart";
            // 
            // gthourslabel
            // 
            this.gthourslabel.AutoSize = true;
            this.gthourslabel.Location = new System.Drawing.Point(148, 35);
            this.gthourslabel.Name = "gthourslabel";
            this.gthourslabel.Size = new System.Drawing.Size(35, 13);
            this.gthourslabel.TabIndex = 12;
            this.gthourslabel.Text = "Hours";
            // 
            // gtResetPrintlabel
            // 
            this.gtResetPrintlabel.AutoSize = true;
            this.gtResetPrintlabel.Location = new System.Drawing.Point(1, 79);
            this.gtResetPrintlabel.Name = "gtResetPrintlabel";
            this.gtResetPrintlabel.Size = new System.Drawing.Size(56, 13);
            this.gtResetPrintlabel.TabIndex = 8;
            this.gtResetPrintlabel.Text = "ResetPrint";
            // 
            // gtExtResetlabel
            // 
            this.gtExtResetlabel.AutoSize = true;
            this.gtExtResetlabel.Location = new System.Drawing.Point(1, 57);
            this.gtExtResetlabel.Name = "gtExtResetlabel";
            this.gtExtResetlabel.Size = new System.Drawing.Size(50, 13);
            this.gtExtResetlabel.TabIndex = 6;
            this.gtExtResetlabel.Text = "ExtReset";
            // 
            // gtAutoResetlabel
            // 
            this.gtAutoResetlabel.AutoSize = true;
            this.gtAutoResetlabel.Location = new System.Drawing.Point(1, 35);
            this.gtAutoResetlabel.Name = "gtAutoResetlabel";
            this.gtAutoResetlabel.Size = new System.Drawing.Size(57, 13);
            this.gtAutoResetlabel.TabIndex = 4;
            this.gtAutoResetlabel.Text = "AutoReset";
            // 
            // gtdayslabel
            // 
            this.gtdayslabel.AutoSize = true;
            this.gtdayslabel.Location = new System.Drawing.Point(148, 14);
            this.gtdayslabel.Name = "gtdayslabel";
            this.gtdayslabel.Size = new System.Drawing.Size(31, 13);
            this.gtdayslabel.TabIndex = 2;
            this.gtdayslabel.Text = "Days";
            // 
            // gtbasepttextBox
            // 
            this.gtbasepttextBox.BackColor = System.Drawing.SystemColors.Window;
            this.gtbasepttextBox.Location = new System.Drawing.Point(73, 13);
            this.gtbasepttextBox.Name = "gtbasepttextBox";
            this.gtbasepttextBox.ReadOnly = true;
            this.gtbasepttextBox.Size = new System.Drawing.Size(65, 20);
            this.gtbasepttextBox.TabIndex = 1;
            // 
            // gtbaseptlabel
            // 
            this.gtbaseptlabel.AutoSize = true;
            this.gtbaseptlabel.Location = new System.Drawing.Point(1, 14);
            this.gtbaseptlabel.Name = "gtbaseptlabel";
            this.gtbaseptlabel.Size = new System.Drawing.Size(55, 13);
            this.gtbaseptlabel.TabIndex = 0;
            this.gtbaseptlabel.Text = "BasePoint";
            // 
            // gtAutoResetcomboBox
            // 
            this.gtAutoResetcomboBox.FormattingEnabled = true;
            this.gtAutoResetcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.gtAutoResetcomboBox.Location = new System.Drawing.Point(73, 34);
            this.gtAutoResetcomboBox.Name = "gtAutoResetcomboBox";
            this.gtAutoResetcomboBox.Size = new System.Drawing.Size(65, 21);
            this.gtAutoResetcomboBox.TabIndex = 22;
            // 
            // gtExtResetcomboBox
            // 
            this.gtExtResetcomboBox.FormattingEnabled = true;
            this.gtExtResetcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.gtExtResetcomboBox.Location = new System.Drawing.Point(73, 56);
            this.gtExtResetcomboBox.Name = "gtExtResetcomboBox";
            this.gtExtResetcomboBox.Size = new System.Drawing.Size(65, 21);
            this.gtExtResetcomboBox.TabIndex = 23;
            // 
            // gtResetPrintcomboBox
            // 
            this.gtResetPrintcomboBox.FormattingEnabled = true;
            this.gtResetPrintcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.gtResetPrintcomboBox.Location = new System.Drawing.Point(73, 78);
            this.gtResetPrintcomboBox.Name = "gtResetPrintcomboBox";
            this.gtResetPrintcomboBox.Size = new System.Drawing.Size(65, 21);
            this.gtResetPrintcomboBox.TabIndex = 24;
            // 
            // gtdaystextBox
            // 
            this.gtdaystextBox.BackColor = System.Drawing.SystemColors.Window;
            this.gtdaystextBox.Location = new System.Drawing.Point(244, 13);
            this.gtdaystextBox.Name = "gtdaystextBox";
            this.gtdaystextBox.ReadOnly = true;
            this.gtdaystextBox.Size = new System.Drawing.Size(65, 20);
            this.gtdaystextBox.TabIndex = 25;
            // 
            // gthourstextBox
            // 
            this.gthourstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.gthourstextBox.Location = new System.Drawing.Point(244, 34);
            this.gthourstextBox.Name = "gthourstextBox";
            this.gthourstextBox.ReadOnly = true;
            this.gthourstextBox.Size = new System.Drawing.Size(65, 20);
            this.gthourstextBox.TabIndex = 26;
            // 
            // gtresetstarteanblecomboBox
            // 
            this.gtresetstarteanblecomboBox.FormattingEnabled = true;
            this.gtresetstarteanblecomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.gtresetstarteanblecomboBox.Location = new System.Drawing.Point(244, 99);
            this.gtresetstarteanblecomboBox.Name = "gtresetstarteanblecomboBox";
            this.gtresetstarteanblecomboBox.Size = new System.Drawing.Size(65, 21);
            this.gtresetstarteanblecomboBox.TabIndex = 27;
            // 
            // totalizegroupBox
            // 
            this.totalizegroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.totalizegroupBox.Controls.Add(this.totalizelowcutoftextBox);
            this.totalizegroupBox.Controls.Add(this.totalizelowcutofflabel);
            this.totalizegroupBox.Controls.Add(this.totalizeflowratetextBox);
            this.totalizegroupBox.Controls.Add(this.totalizeflowratelabel);
            this.totalizegroupBox.Controls.Add(this.totalizeresetenablecomboBox);
            this.totalizegroupBox.Controls.Add(this.totalizehourstextBox);
            this.totalizegroupBox.Controls.Add(this.totalizedaystextBox);
            this.totalizegroupBox.Controls.Add(this.totalizeresetprintcomboBox);
            this.totalizegroupBox.Controls.Add(this.totalizeextresetcomboBox);
            this.totalizegroupBox.Controls.Add(this.totalizeautoresetcomboBox);
            this.totalizegroupBox.Controls.Add(this.totalizeresetenablelabel);
            this.totalizegroupBox.Controls.Add(this.totalizesecondstextBox);
            this.totalizegroupBox.Controls.Add(this.totalizesecondslabel);
            this.totalizegroupBox.Controls.Add(this.totalizemintstextBox);
            this.totalizegroupBox.Controls.Add(this.totalizemintslabel);
            this.totalizegroupBox.Controls.Add(this.totalizeresetstarttextBox);
            this.totalizegroupBox.Controls.Add(this.totalizeresetstartlabel);
            this.totalizegroupBox.Controls.Add(this.totalizehourslabel);
            this.totalizegroupBox.Controls.Add(this.totalizeresetprintlabel);
            this.totalizegroupBox.Controls.Add(this.totalizeextresetlabel);
            this.totalizegroupBox.Controls.Add(this.totalizeautoresetlabel);
            this.totalizegroupBox.Controls.Add(this.totalizedayslabel);
            this.totalizegroupBox.Controls.Add(this.totlizebasepointtextBox);
            this.totalizegroupBox.Controls.Add(this.totlizebasepointlabel);
            this.totalizegroupBox.Location = new System.Drawing.Point(324, 151);
            this.totalizegroupBox.Name = "totalizegroupBox";
            this.totalizegroupBox.Size = new System.Drawing.Size(312, 148);
            this.totalizegroupBox.TabIndex = 38;
            this.totalizegroupBox.TabStop = false;
            this.totalizegroupBox.Text = "Totalize";
            // 
            // totalizeresetenablecomboBox
            // 
            this.totalizeresetenablecomboBox.FormattingEnabled = true;
            this.totalizeresetenablecomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.totalizeresetenablecomboBox.Location = new System.Drawing.Point(244, 99);
            this.totalizeresetenablecomboBox.Name = "totalizeresetenablecomboBox";
            this.totalizeresetenablecomboBox.Size = new System.Drawing.Size(65, 21);
            this.totalizeresetenablecomboBox.TabIndex = 27;
            // 
            // totalizehourstextBox
            // 
            this.totalizehourstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizehourstextBox.Location = new System.Drawing.Point(244, 34);
            this.totalizehourstextBox.Name = "totalizehourstextBox";
            this.totalizehourstextBox.ReadOnly = true;
            this.totalizehourstextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizehourstextBox.TabIndex = 26;
            // 
            // totalizedaystextBox
            // 
            this.totalizedaystextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizedaystextBox.Location = new System.Drawing.Point(244, 13);
            this.totalizedaystextBox.Name = "totalizedaystextBox";
            this.totalizedaystextBox.ReadOnly = true;
            this.totalizedaystextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizedaystextBox.TabIndex = 25;
            // 
            // totalizeresetprintcomboBox
            // 
            this.totalizeresetprintcomboBox.FormattingEnabled = true;
            this.totalizeresetprintcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.totalizeresetprintcomboBox.Location = new System.Drawing.Point(73, 78);
            this.totalizeresetprintcomboBox.Name = "totalizeresetprintcomboBox";
            this.totalizeresetprintcomboBox.Size = new System.Drawing.Size(65, 21);
            this.totalizeresetprintcomboBox.TabIndex = 24;
            // 
            // totalizeextresetcomboBox
            // 
            this.totalizeextresetcomboBox.FormattingEnabled = true;
            this.totalizeextresetcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.totalizeextresetcomboBox.Location = new System.Drawing.Point(73, 56);
            this.totalizeextresetcomboBox.Name = "totalizeextresetcomboBox";
            this.totalizeextresetcomboBox.Size = new System.Drawing.Size(65, 21);
            this.totalizeextresetcomboBox.TabIndex = 23;
            // 
            // totalizeautoresetcomboBox
            // 
            this.totalizeautoresetcomboBox.FormattingEnabled = true;
            this.totalizeautoresetcomboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.totalizeautoresetcomboBox.Location = new System.Drawing.Point(73, 34);
            this.totalizeautoresetcomboBox.Name = "totalizeautoresetcomboBox";
            this.totalizeautoresetcomboBox.Size = new System.Drawing.Size(65, 21);
            this.totalizeautoresetcomboBox.TabIndex = 22;
            // 
            // totalizeresetenablelabel
            // 
            this.totalizeresetenablelabel.AutoSize = true;
            this.totalizeresetenablelabel.Location = new System.Drawing.Point(148, 101);
            this.totalizeresetenablelabel.Name = "totalizeresetenablelabel";
            this.totalizeresetenablelabel.Size = new System.Drawing.Size(90, 13);
            this.totalizeresetenablelabel.TabIndex = 20;
            this.totalizeresetenablelabel.Text = "ResetStartEnable";
            // 
            // totalizesecondstextBox
            // 
            this.totalizesecondstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizesecondstextBox.Location = new System.Drawing.Point(244, 78);
            this.totalizesecondstextBox.Name = "totalizesecondstextBox";
            this.totalizesecondstextBox.ReadOnly = true;
            this.totalizesecondstextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizesecondstextBox.TabIndex = 19;
            // 
            // totalizesecondslabel
            // 
            this.totalizesecondslabel.AutoSize = true;
            this.totalizesecondslabel.Location = new System.Drawing.Point(148, 79);
            this.totalizesecondslabel.Name = "totalizesecondslabel";
            this.totalizesecondslabel.Size = new System.Drawing.Size(49, 13);
            this.totalizesecondslabel.TabIndex = 18;
            this.totalizesecondslabel.Text = "Seconds";
            // 
            // totalizemintstextBox
            // 
            this.totalizemintstextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizemintstextBox.Location = new System.Drawing.Point(244, 56);
            this.totalizemintstextBox.Name = "totalizemintstextBox";
            this.totalizemintstextBox.ReadOnly = true;
            this.totalizemintstextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizemintstextBox.TabIndex = 17;
            // 
            // totalizemintslabel
            // 
            this.totalizemintslabel.AutoSize = true;
            this.totalizemintslabel.Location = new System.Drawing.Point(148, 57);
            this.totalizemintslabel.Name = "totalizemintslabel";
            this.totalizemintslabel.Size = new System.Drawing.Size(44, 13);
            this.totalizemintslabel.TabIndex = 16;
            this.totalizemintslabel.Text = "Minutes";
            // 
            // totalizeresetstarttextBox
            // 
            this.totalizeresetstarttextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizeresetstarttextBox.Location = new System.Drawing.Point(73, 101);
            this.totalizeresetstarttextBox.Name = "totalizeresetstarttextBox";
            this.totalizeresetstarttextBox.ReadOnly = true;
            this.totalizeresetstarttextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizeresetstarttextBox.TabIndex = 15;
            // 
            // totalizeresetstartlabel
            // 
            this.totalizeresetstartlabel.AutoSize = true;
            this.totalizeresetstartlabel.Location = new System.Drawing.Point(1, 101);
            this.totalizeresetstartlabel.Name = "totalizeresetstartlabel";
            this.totalizeresetstartlabel.Size = new System.Drawing.Size(57, 13);
            this.totalizeresetstartlabel.TabIndex = 14;
            this.totalizeresetstartlabel.Text = "ResetStart";
            // 
            // totalizehourslabel
            // 
            this.totalizehourslabel.AutoSize = true;
            this.totalizehourslabel.Location = new System.Drawing.Point(148, 35);
            this.totalizehourslabel.Name = "totalizehourslabel";
            this.totalizehourslabel.Size = new System.Drawing.Size(35, 13);
            this.totalizehourslabel.TabIndex = 12;
            this.totalizehourslabel.Text = "Hours";
            // 
            // totalizeresetprintlabel
            // 
            this.totalizeresetprintlabel.AutoSize = true;
            this.totalizeresetprintlabel.Location = new System.Drawing.Point(1, 79);
            this.totalizeresetprintlabel.Name = "totalizeresetprintlabel";
            this.totalizeresetprintlabel.Size = new System.Drawing.Size(56, 13);
            this.totalizeresetprintlabel.TabIndex = 8;
            this.totalizeresetprintlabel.Text = "ResetPrint";
            // 
            // totalizeextresetlabel
            // 
            this.totalizeextresetlabel.AutoSize = true;
            this.totalizeextresetlabel.Location = new System.Drawing.Point(1, 57);
            this.totalizeextresetlabel.Name = "totalizeextresetlabel";
            this.totalizeextresetlabel.Size = new System.Drawing.Size(50, 13);
            this.totalizeextresetlabel.TabIndex = 6;
            this.totalizeextresetlabel.Text = "ExtReset";
            // 
            // totalizeautoresetlabel
            // 
            this.totalizeautoresetlabel.AutoSize = true;
            this.totalizeautoresetlabel.Location = new System.Drawing.Point(1, 35);
            this.totalizeautoresetlabel.Name = "totalizeautoresetlabel";
            this.totalizeautoresetlabel.Size = new System.Drawing.Size(57, 13);
            this.totalizeautoresetlabel.TabIndex = 4;
            this.totalizeautoresetlabel.Text = "AutoReset";
            // 
            // totalizedayslabel
            // 
            this.totalizedayslabel.AutoSize = true;
            this.totalizedayslabel.Location = new System.Drawing.Point(148, 14);
            this.totalizedayslabel.Name = "totalizedayslabel";
            this.totalizedayslabel.Size = new System.Drawing.Size(31, 13);
            this.totalizedayslabel.TabIndex = 2;
            this.totalizedayslabel.Text = "Days";
            // 
            // totlizebasepointtextBox
            // 
            this.totlizebasepointtextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totlizebasepointtextBox.Location = new System.Drawing.Point(73, 13);
            this.totlizebasepointtextBox.Name = "totlizebasepointtextBox";
            this.totlizebasepointtextBox.ReadOnly = true;
            this.totlizebasepointtextBox.Size = new System.Drawing.Size(65, 20);
            this.totlizebasepointtextBox.TabIndex = 1;
            // 
            // totlizebasepointlabel
            // 
            this.totlizebasepointlabel.AutoSize = true;
            this.totlizebasepointlabel.Location = new System.Drawing.Point(1, 14);
            this.totlizebasepointlabel.Name = "totlizebasepointlabel";
            this.totlizebasepointlabel.Size = new System.Drawing.Size(55, 13);
            this.totlizebasepointlabel.TabIndex = 0;
            this.totlizebasepointlabel.Text = "BasePoint";
            // 
            // totalizeflowratetextBox
            // 
            this.totalizeflowratetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizeflowratetextBox.Location = new System.Drawing.Point(73, 122);
            this.totalizeflowratetextBox.Name = "totalizeflowratetextBox";
            this.totalizeflowratetextBox.ReadOnly = true;
            this.totalizeflowratetextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizeflowratetextBox.TabIndex = 29;
            // 
            // totalizeflowratelabel
            // 
            this.totalizeflowratelabel.AutoSize = true;
            this.totalizeflowratelabel.Location = new System.Drawing.Point(1, 123);
            this.totalizeflowratelabel.Name = "totalizeflowratelabel";
            this.totalizeflowratelabel.Size = new System.Drawing.Size(52, 13);
            this.totalizeflowratelabel.TabIndex = 28;
            this.totalizeflowratelabel.Text = "FlowRate";
            // 
            // totalizelowcutoftextBox
            // 
            this.totalizelowcutoftextBox.BackColor = System.Drawing.SystemColors.Window;
            this.totalizelowcutoftextBox.Location = new System.Drawing.Point(244, 122);
            this.totalizelowcutoftextBox.Name = "totalizelowcutoftextBox";
            this.totalizelowcutoftextBox.ReadOnly = true;
            this.totalizelowcutoftextBox.Size = new System.Drawing.Size(65, 20);
            this.totalizelowcutoftextBox.TabIndex = 31;
            // 
            // totalizelowcutofflabel
            // 
            this.totalizelowcutofflabel.AutoSize = true;
            this.totalizelowcutofflabel.Location = new System.Drawing.Point(148, 123);
            this.totalizelowcutofflabel.Name = "totalizelowcutofflabel";
            this.totalizelowcutofflabel.Size = new System.Drawing.Size(55, 13);
            this.totalizelowcutofflabel.TabIndex = 30;
            this.totalizelowcutofflabel.Text = "LowCutoff";
            // 
            // ChannelConfigCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.totalizegroupBox);
            this.Controls.Add(this.filterenablecomboBox);
            this.Controls.Add(this.filterEnablelabel);
            this.Controls.Add(this.gatedtimergroupBox);
            this.Controls.Add(this.filterValtextBox);
            this.Controls.Add(this.offsetvaltextBox);
            this.Controls.Add(this.filterVallabel);
            this.Controls.Add(this.offsetvallabel);
            this.Controls.Add(this.spanValtextBox);
            this.Controls.Add(this.spanVallabel);
            this.Controls.Add(this.scalegroupBox);
            this.Controls.Add(this.pointgroupBox);
            this.Controls.Add(this.changroupBox);
            this.Name = "ChannelConfigCtl";
            this.Size = new System.Drawing.Size(642, 445);
            this.changroupBox.ResumeLayout(false);
            this.changroupBox.PerformLayout();
            this.pointgroupBox.ResumeLayout(false);
            this.pointgroupBox.PerformLayout();
            this.scalegroupBox.ResumeLayout(false);
            this.scalegroupBox.PerformLayout();
            this.gatedtimergroupBox.ResumeLayout(false);
            this.gatedtimergroupBox.PerformLayout();
            this.totalizegroupBox.ResumeLayout(false);
            this.totalizegroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
