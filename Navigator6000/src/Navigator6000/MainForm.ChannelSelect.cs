/*
 * Two combo-box handlers load a data-logger channel's stored settings into the channel setup
 * controls. When a channel is chosen in chancomboBox, the first handler rebuilds the channel-type
 * list from DC6000LangCVT, copies the channel's general fields into the form and selects its
 * stored type. Selecting that type raises the second handler, which reads the same chancomboBox
 * index and picks one branch by the type text. That branch shows the matching panels, fills their
 * controls from the channel's Point data, and writes the type (and, on most paths, the channel
 * number) back to the channel. Both handlers catch and discard every exception, so a failed step
 * leaves the controls as far as they were filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DCconfig;
using ChannelCalc;
using ConditionalChanCalc;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs when the user picks a channel. It rebuilds the type list on every call and then
        /// either loads the chosen channel or blanks the controls when nothing is selected.
        /// </summary>
        private void chancomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when no channel is selected, which selects the blanking branch
            // below.
            int i = chancomboBox.SelectedIndex;

            // Clearing first keeps the thirteen entries from piling up on repeated selections and
            // leaves channeltypecomboBox with no selection, so the SelectedIndex assignment
            // further down counts as a change.
            channeltypecomboBox.Items.Clear();

            channeltypecomboBox.Items.Add(DC6000LangCVT[0]); //NONE
            channeltypecomboBox.Items.Add(DC6000LangCVT[1]);//VOLTAGE
            channeltypecomboBox.Items.Add(DC6000LangCVT[2]);//RTD
            channeltypecomboBox.Items.Add(DC6000LangCVT[3]);//THERMOCOUPLE
            channeltypecomboBox.Items.Add(DC6000LangCVT[4]);//THERMISTOR
            channeltypecomboBox.Items.Add(DC6000LangCVT[5]);//CHAN CALC
            channeltypecomboBox.Items.Add(DC6000LangCVT[6]);//CONDITIONAL CHAN CALC
            channeltypecomboBox.Items.Add(DC6000LangCVT[7]);//TOTALIZER
            channeltypecomboBox.Items.Add(DC6000LangCVT[8]);//GATED TIMER
            // The list order is not the order of the DC6000LangCVT indices: index 43 comes between
            // 8 and 9, and 501 and 502 come last. The branch tests in
            // channeltypecomboBox_SelectedIndexChanged compare text, so they do not depend on the
            // list position.
            channeltypecomboBox.Items.Add(DC6000LangCVT[43]);//FREQUENCY
            channeltypecomboBox.Items.Add(DC6000LangCVT[9]);//INTERVAL TIMER
            channeltypecomboBox.Items.Add(DC6000LangCVT[501]);//MOVING AVERAGE
            channeltypecomboBox.Items.Add(DC6000LangCVT[502]);//ENERGY
            try
            {
                // Only a real selection reads from DataChart.Channels, which keeps the -1 index
                // away from the channel collection.
                if (i > -1)
                {
                    chanenablecheckBox.Checked = DataChart.Channels.Channel[i].Enable;
                    chanalarmenablecheckBox.Checked = DataChart.Channels.Channel[i].AlarmEnable;
                    pttagtextBox.Text = DataChart.Channels.Channel[i].Tag;
                    engunitstextBox.Text = DataChart.Channels.Channel[i].EngUnits;
                    // The decimal-point combo is matched by the text of FieldSize. For example, a
                    // FieldSize of 2 looks for the item "2". If no item matches, IndexOf returns
                    // -1 and the combo is left with no selection.
                    decpointcomboBox.SelectedIndex = decpointcomboBox.Items.IndexOf
                        (DataChart.Channels.Channel[i].Point.FieldSize.ToString ());
                    pencolorpanel.BackColor = DataChart.Channels.Channel[i].PenColor;
                    backcolorpanel.BackColor = DataChart.Channels.Channel[i].BackColor;

                    // Low, Mid and Hi are shown with their default ToString formatting. Nothing is
                    // parsed here.
                    lowtextBox.Text = DataChart.Channels.Channel[i].Low.ToString();
                    midtextBox.Text = DataChart.Channels.Channel[i].Mid.ToString();
                    hightextBox.Text = DataChart.Channels.Channel[i].Hi.ToString();
                    // The stored Type text is looked up in the list just built. Because the clear
                    // above left the selection at -1, a match changes the selection and raises
                    // channeltypecomboBox_SelectedIndexChanged, which fills every type-specific
                    // panel. A Type that is not in the list gives -1, and that handler then stops
                    // without loading anything.
                    channeltypecomboBox.SelectedIndex = channeltypecomboBox.Items.IndexOf
                        (DataChart.Channels.Channel[i].Type);
                    // Records the selected channel as DataChart.SetupChan after all controls are
                    // loaded.
                    DataChart.SetupChan = DataChart.Channels.Channel[i];
                }
                else
                {
                    // Setting -1 raises channeltypecomboBox_SelectedIndexChanged only if a type
                    // was selected. That handler then fails on the Items[-1] lookup, its catch
                    // ends it, and it changes nothing.
                    channeltypecomboBox.SelectedIndex = -1;
                    engunitstextBox.Text = "";
                    pttagtextBox.Text = "";
                    chanalarmenablecheckBox.Checked = false;
                    chanenablecheckBox.Checked = false;
                    // Clears Type on whatever channel DataChart.SetupChan currently holds, because
                    // this branch assigns no new SetupChan.
                    DataChart.SetupChan.Type = "";
                    lowtextBox.Text = "";
                    midtextBox.Text = "";
                    hightextBox.Text = "";
                    // Both color panels get the same placeholder color, so they show no
                    // channel-specific value.
                    pencolorpanel.BackColor = Color.PaleTurquoise;
                    backcolorpanel.BackColor = Color.PaleTurquoise;
                }
            }
            catch
            {
            }
        }

 

        /// <summary>
        /// Runs when the channel type changes, whether the user picks it or
        /// chancomboBox_SelectedIndexChanged sets it. It resets the shared controls, picks a branch
        /// by comparing the selected text with DC6000LangCVT entries, and ends with a common step
        /// that stores the type and loads the scaling fields. The totalizer and gated-timer
        /// branches return before that step.
        /// </summary>
        private void channeltypecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The channel comes from chancomboBox, not from SetupChan, so this handler always
                // works on the channel currently chosen there.
                int i = chancomboBox.SelectedIndex;
                // With no type selected, SelectedIndex is -1 and this indexer throws
                // ArgumentOutOfRangeException. The catch then ends the handler before any control
                // or channel is touched.
                string s = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
                // The sub-type list is rebuilt for every type. Branches that add nothing leave it
                // empty, so the IndexOf lookup near the end yields -1 for them.
                typecomboBox.Items.Clear();
                typecomboBox.SelectedIndex = -1;
                degcheckBox.Visible = false;
                // Any embedded calculation editor from an earlier selection is disposed and
                // dropped. The two calculation branches below therefore always create and fill a
                // new editor.
                if (m_ChanCalForm != null)
                {
                    m_ChanCalForm.Dispose();
                    m_ChanCalForm = null;
                }
                if (m_ConditionalChanCalForm != null)
                {
                    m_ConditionalChanCalForm.Dispose();
                    m_ConditionalChanCalForm = null;
                }
                // DC6000LangCVT[3] gets a list of seven single-letter sub-types. It is the only
                // branch that shows the tcomp checkbox.
                if (s == DC6000LangCVT[3])
                {
                    typecomboBox.Items.Add("J");
                    typecomboBox.Items.Add("K");
                    typecomboBox.Items.Add("T");
                    typecomboBox.Items.Add("S");
                    typecomboBox.Items.Add("E");
                    typecomboBox.Items.Add("N");
                    typecomboBox.Items.Add("B");
                    channeltypepanel.Visible = true;
                    channelsetupnontotalgatepanel.Visible = true;
                    channeltotagatedtimerpanel.Visible = false;
                    chancalpanel.Visible = false;
                    // In the branches for indices 3, 4 and 2, chanscalepanel is disabled, while
                    // the scale text boxes are still filled by the common step at the end.
                    chanscalepanel.Enabled = false;
                    movingavgpanel.Visible = false;
                    energypanel.Visible = false;
                    degcheckBox.Visible = true;
                    tcompcheckBox.Visible = true;
                    netedgetrigcheckBox.Visible = false;
                }
                else if (s == DC6000LangCVT[4])
                {
                    typecomboBox.Items.Add("10cu");
                    typecomboBox.Items.Add("100pt 385");
                    typecomboBox.Items.Add("100pt 392");
                    typecomboBox.Items.Add("200pt 385");
                    typecomboBox.Items.Add("200pt 392");
                    typecomboBox.Items.Add("120ni");
                    typecomboBox.Items.Add("100ni");
                    typecomboBox.Items.Add("1000ni");
                    channeltypepanel.Visible = true;
                    channelsetupnontotalgatepanel.Visible = true;
                    channeltotagatedtimerpanel.Visible = false;
                    chancalpanel.Visible = false;
                    chanscalepanel.Enabled = false;
                    movingavgpanel.Visible = false;
                    energypanel.Visible = false;
                    degcheckBox.Visible = true;
                    tcompcheckBox.Visible = false;
                    netedgetrigcheckBox.Visible = false;
                }
                else if (s == DC6000LangCVT[2])
                {
                    typecomboBox.Items.Add("100  ohm");
                    typecomboBox.Items.Add("500  ohm");
                    typecomboBox.Items.Add("5000 ohm");
                    channeltypepanel.Visible = true;
                    channelsetupnontotalgatepanel.Visible = true;
                    channeltotagatedtimerpanel.Visible = false;
                    chancalpanel.Visible = false;
                    chanscalepanel.Enabled = false;
                    movingavgpanel.Visible = false;
                    energypanel.Visible = false;
                    degcheckBox.Visible = false;
                    tcompcheckBox.Visible = false;
                    netedgetrigcheckBox.Visible = false;
                }
                else if (s == DC6000LangCVT[43])
                {
                    typecomboBox.Items.Add(DC6000LangCVT[11]);

                    netedgetrigcheckBox.Visible = true;
                    netedgetrigcheckBox.Checked = DataChart.Channels.Channel[i].NegEdgeTrig;
                    channeltypepanel.Visible = true;
                    channelsetupnontotalgatepanel.Visible = true;
                    channeltotagatedtimerpanel.Visible = false;
                    chancalpanel.Visible = false;
                    movingavgpanel.Visible = false;
                    energypanel.Visible = false;
                    // Scaling is enabled here, as in the fallback branch, unlike the branches for
                    // indices 3, 4 and 2.
                    chanscalepanel.Enabled = true;
                    tcompcheckBox.Visible = false;
                    degcheckBox.Visible = false;
                }
                else
                {
                    if (s == DC6000LangCVT[7]) /*getting totalizer INFO*/
                    {
                        // Type is written here because this branch returns early and never reaches
                        // the common assignment at the end.
                        DataChart.Channels.Channel[i].Type = (channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString());
                        channeltypepanel.Visible = false;
                        channelsetupnontotalgatepanel.Visible = false;
                        chancalpanel.Visible = false;
                        channeltotagatedtimerpanel.Visible = true;
                        movingavgpanel.Visible = false;
                        energypanel.Visible = false;
                        // The totalizer and gated-timer branches share channeltotagatedtimerpanel
                        // and its reset and time controls. They differ in which label, base-point
                        // combo and flow and alarm controls are shown.
                        resetptlabel.Visible = true;
                        extptlabel.Visible = false;
                        totalizeralmpanel.Visible = true;
                        flowratelabel.Visible = true;
                        flowratecomboBox.Visible = true;
                        cutofflevellabel.Visible = true;
                        cutoffleveltextBox.Visible = true;
                        totalizebaseptcomboBox.Visible = true;
                        gatedbaseptcomboBox.Visible = false;
                        autoresetenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.Totalize.AutoReset;
                        extresetenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.Totalize.ExtReset;
                        // ResetPointIndex is used directly as the combo index. An index outside
                        // the list throws, and the catch skips the remaining fields.
                        resetptcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.Totalize.ResetPointIndex;
                        // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored
                        // value lies outside the control's Minimum and Maximum. In that case the
                        // later totalizer fields stay as they were.
                        daynumericUpDown.Value = DataChart.Channels.Channel[i].Point.Totalize.Days;
                        hournumericUpDown.Value = DataChart.Channels.Channel[i].Point.Totalize.Hours;
                        minutenumericUpDown.Value = DataChart.Channels.Channel[i].Point.Totalize.Minutes;
                        secondnumericUpDown.Value = DataChart.Channels.Channel[i].Point.Totalize.Seconds;
                        syncenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.Totalize.ResetStartEnable;
                        totalizeralmenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.Totalize.AlarmResetEnable;
                        totalizeralmcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.Totalize.AlarmResetIndex;
                        totalizeralmchancomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.Totalize.AlarmResetChan;
                        // Totalizer BasePoint is stored one-based, with 0 meaning none. For
                        // example, a BasePoint of 3 selects item 2, and a BasePoint of 0 clears
                        // the selection.
                        if (DataChart.Channels.Channel[i].Point.Totalize.BasePoint == 0)
                        {
                            totalizebaseptcomboBox.SelectedIndex = -1;
                        }
                        else
                        {
                            totalizebaseptcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.Totalize.BasePoint - 1;
                        }
                        resetprintcheckBox.Checked = DataChart.Channels.Channel[i].Point.Totalize.ResetPrint;
                        // The four flow-rate entries are rebuilt on each visit, so they are not
                        // added twice. FlowRate is then cast to int and used as a position in this
                        // list of four.
                        flowratecomboBox.Items.Clear();
                        flowratecomboBox.Items.Add(DC6000LangCVT[422]);
                        flowratecomboBox.Items.Add(DC6000LangCVT[423]);
                        flowratecomboBox.Items.Add(DC6000LangCVT[424]);
                        flowratecomboBox.Items.Add(DC6000LangCVT[425]);
                        flowratecomboBox.SelectedIndex = (int)DataChart.Channels.Channel[i].Point.Totalize.FlowRate;
                        cutoffleveltextBox.Text = DataChart.Channels.Channel[i].Point.Totalize.LowCutoff.ToString();
                        resetsyncdateTimePicker.Value = DataChart.Channels.Channel[i].Point.Totalize.ResetStart;
                        // Returning here skips the common tail. The channel Number, the sub-type
                        // selection and the scale, span, offset, filter and degree fields are not
                        // loaded for a totalizer.
                        return;
                    }
                    else if (s == DC6000LangCVT[8]) /*gated timer  INFO*/
                    {
                        // As with the totalizer, Type is stored here because the return below
                        // bypasses the common assignment.
                        DataChart.Channels.Channel[i].Type = (channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString());
                        channeltypepanel.Visible = false;
                        channelsetupnontotalgatepanel.Visible = false;
                        chancalpanel.Visible = false;
                        channeltotagatedtimerpanel.Visible = true;
                        resetptlabel.Visible = false;
                        extptlabel.Visible = true;
                        totalizeralmpanel.Visible = false;
                        movingavgpanel.Visible = false;
                        energypanel.Visible = false;
                        flowratelabel.Visible = false;
                        flowratecomboBox.Visible = false;
                        cutofflevellabel.Visible = false;
                        cutoffleveltextBox.Visible = false;
                        totalizebaseptcomboBox.Visible = false;
                        gatedbaseptcomboBox.Visible = true;

                        autoresetenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.GatedTimer.AutoReset;
                        extresetenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.GatedTimer.ExtReset;
                        resetptcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.GatedTimer.ResetPointIndex;
                        daynumericUpDown.Value = DataChart.Channels.Channel[i].Point.GatedTimer.Days;
                        hournumericUpDown.Value = DataChart.Channels.Channel[i].Point.GatedTimer.Hours;
                        minutenumericUpDown.Value = DataChart.Channels.Channel[i].Point.GatedTimer.Minutes;
                        secondnumericUpDown.Value = DataChart.Channels.Channel[i].Point.GatedTimer.Seconds;

                        syncenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.GatedTimer.ResetStartEnable;
                        // Gated-timer BasePoint is used as the combo index with no offset, unlike
                        // the totalizer mapping above.
                        gatedbaseptcomboBox.SelectedIndex = (int)DataChart.Channels.Channel[i].Point.GatedTimer.BasePoint;
                        resetprintcheckBox.Checked = DataChart.Channels.Channel[i].Point.GatedTimer.ResetPrint;
                        resetsyncdateTimePicker.Value = DataChart.Channels.Channel[i].Point.GatedTimer.ResetStart;
                        // Returns for the same reason as the totalizer branch, so the common tail
                        // is skipped.
                        return;
                    }

                    else if (s == DC6000LangCVT[5]) /*chan calc   INFO*/
                    {
                        // This branch does not change chanscalepanel.Enabled, so that panel keeps
                        // the state left by the previous selection.
                        channeltypepanel.Visible = false;
                        channelsetupnontotalgatepanel.Visible = false;
                        channeltotagatedtimerpanel.Visible = false;
                        movingavgpanel.Visible = false;
                        energypanel.Visible = false;
                        chancalpanel.Visible = true;
                        // m_ChanCalForm is always null here because it was disposed at the top of
                        // the handler, so a new editor is created every time.
                        if (m_ChanCalForm == null)
                        {
                            m_ChanCalForm = new ChanCalcForm();
                        }
                        // The editor is placed inside chancalpanel at its top-left corner.
                        chancalpanel.Controls.Add(m_ChanCalForm);
                        m_ChanCalForm.Location = new System.Drawing.Point(0, 0);
                        m_ChanCalForm.btnTest.Text = LangCVT[18];
                        m_ChanCalForm.ChanCalcChangeLanguage();
                        // The editor is given both forms of the equation: SourceEquation as the
                        // editable text and Equation as Final. The result field starts as a copy
                        // of the source text.
                        m_ChanCalForm.formulaBox.Text = DataChart.Channels.Channel[i].Point.SourceEquation;
                        m_ChanCalForm.result = m_ChanCalForm.formulaBox.Text;
                        m_ChanCalForm.Final = DataChart.Channels.Channel[i].Point.Equation;
                        m_ChanCalForm.ChanIndex = i;
                        // The editor's sub-formula fields are numbered from zero and the channel's
                        // from one, so F0Text takes F1 and F5Text takes F6.
                        m_ChanCalForm.F0Text.formula = DataChart.Channels.Channel[i].Point.F1;
                        m_ChanCalForm.F1Text.formula = DataChart.Channels.Channel[i].Point.F2;
                        m_ChanCalForm.F2Text.formula = DataChart.Channels.Channel[i].Point.F3;
                        m_ChanCalForm.F3Text.formula = DataChart.Channels.Channel[i].Point.F4;
                        m_ChanCalForm.F4Text.formula = DataChart.Channels.Channel[i].Point.F5;
                        m_ChanCalForm.F5Text.formula = DataChart.Channels.Channel[i].Point.F6;
                        // Set to the length of the loaded formula text. For example, a 5-character
                        // formula gives 5.
                        m_ChanCalForm.ResultStartPosition = m_ChanCalForm.formulaBox.Text.Length;
                    }
                    else if (s == DC6000LangCVT[6])/*CONDITIONAL CHAN CALC   INFO*/
                    {
                        // Like the plain calculation branch, this one leaves
                        // chanscalepanel.Enabled untouched.
                        channeltypepanel.Visible = false;
                        channelsetupnontotalgatepanel.Visible = false;
                        channeltotagatedtimerpanel.Visible = false;
                        chancalpanel.Visible = true;
                        movingavgpanel.Visible = false;
                        energypanel.Visible = false;
                        if (m_ConditionalChanCalForm == null)
                        {
                            m_ConditionalChanCalForm = new ConditionalChanCalcForm();
                        }
                        chancalpanel.Controls.Add(m_ConditionalChanCalForm);
                        m_ConditionalChanCalForm.Location = new System.Drawing.Point(0, 0);
                        // All button and label captions come from LangCVT before
                        // ConditionalChanCalcChangeLanguage runs.
                        m_ConditionalChanCalForm.btnTest.Text = LangCVT[18];
                        m_ConditionalChanCalForm.btnNot.Text = LangCVT[34];
                        m_ConditionalChanCalForm.btnAnd.Text = LangCVT[35];
                        m_ConditionalChanCalForm.btnOr.Text = LangCVT[36];
                        m_ConditionalChanCalForm.labelCondition.Text = LangCVT[37];
                        m_ConditionalChanCalForm.labeliftrue.Text = LangCVT[38];
                        m_ConditionalChanCalForm.labeliffalse.Text = LangCVT[39];
                        m_ConditionalChanCalForm.ConditionalChanCalcChangeLanguage();
                        // The condition, true formula and false formula are each loaded twice: the
                        // Source text goes into the visible boxes, and the Final form goes into
                        // the Simplified properties.
                        m_ConditionalChanCalForm.conditionBox.Text = DataChart.Channels.Channel[i].Point.SourceCondition;
                        m_ConditionalChanCalForm.falseFormulaBox.Text = DataChart.Channels.Channel[i].Point.SourceFalse;
                        m_ConditionalChanCalForm.trueFormulaBox.Text = DataChart.Channels.Channel[i].Point.SourceTrue;
                        m_ConditionalChanCalForm.ChanIndex = i;
                        m_ConditionalChanCalForm.SimplifiedConditionExpression = DataChart.Channels.Channel[i].Point.FinalCondition;
                        m_ConditionalChanCalForm.SimplifiedFalseFormula = DataChart.Channels.Channel[i].Point.FinalFalse;
                        m_ConditionalChanCalForm.SimplifiedTrueFormula = DataChart.Channels.Channel[i].Point.FinalTrue;
                    }
                    else if (s == DC6000LangCVT[501]) /*moving avg INFO*/
                    {
                        channeltypepanel.Visible = false;
                        channelsetupnontotalgatepanel.Visible = false;
                        channeltotagatedtimerpanel.Visible = false;
                        chancalpanel.Visible = false;
                        chanscalepanel.Enabled = false;
                        movingavgpanel.Visible = true;
                        energypanel.Visible = false;
                        // Like the totalizer branch, this one uses the base-point and reset-point
                        // values directly as combo indices. Out-of-range values throw and leave
                        // the later fields unloaded.
                        movresetprintcheckBox.Checked = DataChart.Channels.Channel[i].Point.MovingAvg.ResetPrint;
                        movbaseptcomboBox.SelectedIndex = (int)(DataChart.Channels.Channel[i].Point.MovingAvg.BasePoint);
                        daysrollingnumericUpDown.Value = DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgDays;
                        extresetcheckBox.Checked = DataChart.Channels.Channel[i].Point.MovingAvg.ExtReset;
                        hourrollingnumericUpDown.Value = DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgHours;
                        minuterollingnumericUpDown.Value = DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgMinutes;
                        movresetsyncdateTimePicker.Value = DataChart.Channels.Channel[i].Point.MovingAvg.ResetStart;
                        resetpointcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.MovingAvg.ResetPointIndex;
                        movsynenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.MovingAvg.ResetStartEnable;
                        movpowerupcheckBox.Checked = DataChart.Channels.Channel[i].Point.MovingAvg.PwrUpReset;
                        // Runs only after every moving-average control has been filled from the
                        // channel.
                        CalcInterval();

                    }
                    else if (s == DC6000LangCVT[502])/*energy INFO*/
                    {
                        channeltypepanel.Visible = false;
                        channelsetupnontotalgatepanel.Visible = false;
                        channeltotagatedtimerpanel.Visible = false;
                        chancalpanel.Visible = false;
                        chanscalepanel.Enabled = false;
                        movingavgpanel.Visible = false;
                        energypanel.Visible = true;
                        // Each BTU channel combo is set from the stored index. The matching
                        // m_BTU*PreIndex field then records the index the combo actually holds.
                        btuflowcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.BTU.FlowChan;
                        m_BTUFlowPreIndex = btuflowcomboBox.SelectedIndex;
                        btusupplytempcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.BTU.InputTempChan;
                        m_BTUSupplyPreIndex= btusupplytempcomboBox.SelectedIndex;
                        btureturntempcomboBox.SelectedIndex = DataChart.Channels.Channel[i].Point.BTU.OutputTempChan;
                        m_BTUReturnPreIndex= btureturntempcomboBox.SelectedIndex;
                        btudensitytextBox.Text = DataChart.Channels.Channel[i].Point.BTU.Density.ToString();
                        // The energy and flow unit combos are matched by the stored unit text and
                        // give -1 when the text is not in their lists.
                        btuenergyunitcomboBox.SelectedIndex = btuenergyunitcomboBox.Items.IndexOf(DataChart.Channels.Channel[i].Point.BTU.Units);
                        // Unlike the other energy fields, this index and the two settings below
                        // are fixed values, set the same way for every channel.
                        btudunitcomboBox.SelectedIndex = 2;
                        btuflowunitcomboBox.SelectedIndex = btuflowunitcomboBox.Items.IndexOf(DataChart.Channels.Channel[i].Point.BTU.FlowUnits);
                        btupressuretextBox.Text = DataChart.Channels.Channel[i].Point.BTU.RefPressure;
                        btureftemptextBox.Text = DataChart.Channels.Channel[i].Point.BTU.RefTemp;
                        btudegcomboBox.SelectedIndex = 0;
                        btupsicheckBox.Checked = true;
                    }
                    else /*VOLTAGE/SCALE INFO*/
                    {
                        typecomboBox.Items.Add("+/-0.125V");
                        typecomboBox.Items.Add("+/-0.25V");
                        typecomboBox.Items.Add("+/-0.5V");
                        typecomboBox.Items.Add("+/-1.0V");
                        typecomboBox.Items.Add("+/-3.0V");
                        typecomboBox.Items.Add("+/-6.0V");
                        typecomboBox.Items.Add("+/-12.0V");
                        typecomboBox.Items.Add("+/-24.0V");
                        typecomboBox.Items.Add("4-20mA");
                        typecomboBox.Items.Add("0-20mA");
                        typecomboBox.Items.Add("10-50mA");
                        typecomboBox.Items.Add(DC6000LangCVT[10]);//CHAN48V
                        channeltypepanel.Visible = true;
                        channelsetupnontotalgatepanel.Visible = true;
                        channeltotagatedtimerpanel.Visible = false;
                        chancalpanel.Visible = false;
                        movingavgpanel.Visible = false;
                        energypanel.Visible = false;
                        chanscalepanel.Enabled = true;
                        tcompcheckBox.Visible = false;
                        degcheckBox.Visible = false;
                        netedgetrigcheckBox.Visible = false;
                    }
                }

                // Common step for every path that did not return. It writes the selected type text
                // back to the channel.
                DataChart.Channels.Channel[i].Type = (channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString());
                // Selects the channel's stored sub-type if it is in the list built above. For the
                // calculation, moving-average and energy branches the list is empty, so the
                // selection is -1.
                typecomboBox.SelectedIndex = typecomboBox.Items.IndexOf
                    (DataChart.Channels.Channel[i].Point.Type);
                // The scale, span, offset and filter values are loaded for every non-returning
                // type, even when their panel is hidden or disabled.
                inputlowtextBox.Text = DataChart.Channels.Channel[i].Point.Scale.InputOffset.ToString();
                inputhightextBox.Text = DataChart.Channels.Channel[i].Point.Scale.InputScale.ToString();
                outputlowtextBox.Text = DataChart.Channels.Channel[i].Point.Scale.OutputOffset.ToString();
                outputhightextBox.Text = DataChart.Channels.Channel[i].Point.Scale.OutputScale.ToString();
                spantextBox.Text = DataChart.Channels.Channel[i].Point.Span.Value.ToString();
                offsettextBox.Text = DataChart.Channels.Channel[i].Point.Offset.Value.ToString();
                filterenablecheckBox.Checked = DataChart.Channels.Channel[i].Point.Filter.Enable;
                filteravgtextBox.Text = DataChart.Channels.Channel[i].Point.Filter.Value.ToString();
                degcheckBox.Checked = DataChart.Channels.Channel[i].Point.DegC;
                // Compares the type text just stored with DC6000LangCVT[9]. Only that type gets
                // channel number 0 and an empty Point.Type. Every other type gets its one-based
                // position.
                if (DataChart.Channels.Channel[i].Type == DC6000LangCVT[9])
                {
                    DataChart.Channels.Channel[i].Number = 0; //inter timer channel no redirection. the channel # always 0
                    DataChart.Channels.Channel[i].Point.Type = "";
                }
                else
                {
                    // Converts the zero-based combo position to a one-based byte. For example, the
                    // fourth channel (i = 3) gets Number 4. A position whose i + 1 is above 255
                    // makes Convert.ToByte throw OverflowException, which the catch discards.
                    DataChart.Channels.Channel[i].Number = Convert.ToByte(i + 1);
                }
            }
            catch
            {
            }
        }
    }
}
