/*
 * Keypad handlers for a user control that edits three formula boxes (condition, true, false), six
 * variable boxes and eighteen channel boxes through on-screen buttons. Which boxes a key affects
 * depends on two pieces of UI state. With the test panel hidden and the formula check box clear,
 * keys edit the formula boxes; with the check box ticked, they edit the variable boxes; with the
 * test panel shown, they edit the channel boxes. GotFocus handlers record the active box, and
 * Validating handlers copy its caret into FormulaStartPosition or ChannelStartPosition. Each
 * button handler checks the character before that stored caret and then calls Update, which
 * inserts the text, advances the caret, returns focus to the box and clears Tested.
 */
namespace ConditionalChanCalc
{
    using Navigator6000;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class ConditionalChanCalcForm : UserControl
    {
        public ConditionalChanCalcForm()
        {
            // The designer-generated controls must exist before the event wiring below can
            // reference them.
            this.InitializeComponent();
            // A null focus field means no box of that group has been picked yet; most keypad
            // handlers check these fields before reading any text.
            this.FocusedFormulaBox = null;
            this.FocusedVariableBox = null;
            this.FocusedChannelBox = null;
            // ChannelInput is the working copy of the active channel box's text that Update edits
            // and then writes back. Starting it empty lets the first keystroke concatenate onto
            // it.
            this.ChannelInput = "";
            // The three Simplified* strings start empty and are not touched by any handler here.
            this.SimplifiedConditionExpression = "";
            this.SimplifiedTrueFormula = "";
            this.SimplifiedFalseFormula = "";
            // Only GotFocus is wired here. The caret-capturing Validating handlers defined below
            // are attached elsewhere, if at all.
            this.conditionBox.GotFocus += new EventHandler(this.conditionBox_GotFocus);
            this.trueFormulaBox.GotFocus += new EventHandler(this.trueFormulaBox_GotFocus);
            this.falseFormulaBox.GotFocus += new EventHandler(this.falseFormulaBox_GotFocus);
            this.textBoxX.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            // Y, Z, I, J and K share the X handler, so that handler has to work from its sender
            // rather than from a fixed box.
            this.textBoxY.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            this.textBoxZ.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            this.textBoxI.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            this.textBoxJ.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            this.textBoxK.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            this.textBoxC01.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            // All eighteen channel boxes share textBoxC01_GotFocus. It reads the sender, so it
            // loads whichever box was entered into ChannelInput.
            this.textBoxC02.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC03.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC04.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC05.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC06.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC07.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC08.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC09.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC10.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC11.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC12.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC13.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC14.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC15.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC16.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC17.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            this.textBoxC18.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
        }

        /// <summary>
        /// Digit key. Every btnN_Click handler below follows this exact pattern and differs only in
        /// the digit it inserts.
        /// </summary>
        private void btn0_Click(object sender, EventArgs e)
        {
            // The condition reduces to "check box ticked or test panel shown". In those two modes
            // the digit goes straight to Update, whose own rules (such as replacing a lone "0")
            // apply.
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("0");
            }
            else if (this.FocusedFormulaBox != null)
            {
                // Formula mode with a chosen box: the digit is checked against the character just
                // before the stored caret.
                string text = this.FocusedFormulaBox.Text;
                // A digit may not directly follow a variable letter (X, Y, Z, I, J, K) or a
                // closing bracket. For example, "X+" with caret 2 becomes "X+0", but "3*X" with
                // caret 3 is left unchanged. A caret at 0 always accepts the digit.
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("0");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "1".
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("1");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("1");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "2".
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("2");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("2");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "3".
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("3");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("3");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "4".
        /// </summary>
        private void btn4_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("4");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("4");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "5".
        /// </summary>
        private void btn5_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("5");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("5");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "6".
        /// </summary>
        private void btn6_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("6");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("6");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "7".
        /// </summary>
        private void btn7_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("7");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("7");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "8".
        /// </summary>
        private void btn8_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("8");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("8");
                }
            }
        }

        /// <summary>
        /// Same rule as btn0_Click, inserting "9".
        /// </summary>
        private void btn9_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update("9");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                if ((this.FormulaStartPosition < 1) || ((((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    this.Update("9");
                }
            }
        }

        /// <summary>
        /// Deletes the character before the stored caret in the active box of the current mode and
        /// moves the caret back one place. Nothing happens when the caret is already at 0.
        /// </summary>
        private void btnBkspace_Click(object sender, EventArgs e)
        {
            if (!this.panelTest.Visible)
            {
                if (this.checkBoxFormula.Checked)
                {
                    if (this.FocusedVariableBox != null)
                    {
                        // With the caret at 0 there is nothing to the left to delete.
                        if (this.VariableStartPosition > 0)
                        {
                            // Example: text "12.5" with caret 3 becomes "12" + "5" = "125", and
                            // the caret moves to 2.
                            this.FocusedVariableBox.Text = this.FocusedVariableBox.Text.Substring(0, this.VariableStartPosition - 1) + this.FocusedVariableBox.Text.Substring(this.VariableStartPosition);
                            this.FocusedVariableBox.SelectionStart = this.VariableStartPosition - 1;
                            // Reading SelectionStart back keeps the stored caret equal to the
                            // value the TextBox actually accepted.
                            this.VariableStartPosition = this.FocusedVariableBox.SelectionStart;
                            // Focus returns to the box so the user keeps seeing the caret after
                            // pressing the key.
                            this.FocusedVariableBox.Focus();
                        }
                    }
                    else
                    {
                        // With no variable box chosen, the method returns before the Tested reset
                        // at the end.
                        return;
                    }
                }
                else if (this.FormulaStartPosition > 0)
                {
                    // Formula mode edits FocusedFormulaBox directly. The check on
                    // FormulaStartPosition is the only guard before the box is used.
                    this.FocusedFormulaBox.Text = this.FocusedFormulaBox.Text.Substring(0, this.FormulaStartPosition - 1) + this.FocusedFormulaBox.Text.Substring(this.FormulaStartPosition);
                    this.FocusedFormulaBox.SelectionStart = this.FormulaStartPosition - 1;
                    this.FormulaStartPosition = this.FocusedFormulaBox.SelectionStart;
                    this.FocusedFormulaBox.Focus();
                }
            }
            else
            {
                if (this.FocusedChannelBox == null)
                {
                    // With no channel box chosen, the method returns without clearing Tested.
                    return;
                }
                if (this.ChannelStartPosition > 0)
                {
                    this.FocusedChannelBox.Text = this.FocusedChannelBox.Text.Substring(0, this.ChannelStartPosition - 1) + this.FocusedChannelBox.Text.Substring(this.ChannelStartPosition);
                    // Update rebuilds the channel text from ChannelInput, so ChannelInput must
                    // follow the box after a deletion. Otherwise the next key would bring back the
                    // deleted character.
                    this.ChannelInput = this.FocusedChannelBox.Text;
                    this.FocusedChannelBox.SelectionStart = this.ChannelStartPosition - 1;
                    this.ChannelStartPosition = this.FocusedChannelBox.SelectionStart;
                    this.FocusedChannelBox.Focus();
                }
            }
            // Any successful edit clears Tested, matching what Update does after an insertion.
            this.Tested = false;
        }

        /// <summary>
        /// Inserts ")" in formula mode only when the character before the caret is a digit, a
        /// closing or opening bracket, or a variable letter X, Y, Z, I, J or K.
        /// </summary>
        private void btnCloseB_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    // The variable boxes never receive brackets.
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                // An empty box or a caret at 0 gets no closing bracket.
                if ((text.Length != 0) && (this.FormulaStartPosition >= 1))
                {
                    // The nested tests accept, in turn: a digit or ')', then '(', then X or Y,
                    // then Z or I, then J, then K. Anything else, such as an operator or '.',
                    // falls through without inserting. For example, "(X+2" with caret 4 becomes
                    // "(X+2)", while "X+" with caret 2 is left unchanged.
                    if (!char.IsDigit(text[this.FormulaStartPosition - 1]) && (text[this.FormulaStartPosition - 1] != ')'))
                    {
                        if (text[this.FormulaStartPosition - 1] != '(')
                        {
                            if ((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y'))
                            {
                                if ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I'))
                                {
                                    if (text[this.FormulaStartPosition - 1] != 'J')
                                    {
                                        if (text[this.FormulaStartPosition - 1] == 'K')
                                        {
                                            this.Update(")");
                                        }
                                    }
                                    else
                                    {
                                        this.Update(")");
                                    }
                                }
                                else
                                {
                                    this.Update(")");
                                }
                            }
                            else
                            {
                                this.Update(")");
                            }
                        }
                        else
                        {
                            this.Update(")");
                        }
                    }
                    else
                    {
                        this.Update(")");
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the "cos" token in formula mode. It is accepted at the start of the box, or
        /// after any character that is not a digit, ')', '.', or one of the variable letters.
        /// </summary>
        private void btnCos_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                // An empty box or a caret at the very start always accepts the function name.
                if ((text.Length == 0) || (this.FormulaStartPosition == 0))
                {
                    this.Update("cos");
                    return;
                }
                // A box holding only "(" accepts the name wherever the caret is.
                if ((text.Length == 1) && (text[0] == '('))
                {
                    this.Update("cos");
                    return;
                }
                if (this.FormulaStartPosition >= 1)
                {
                    // The nested ifs return early when the preceding character is a digit, ')',
                    // '.', X, Y, Z, I, J or K. For any other character, such as '+' or '(',
                    // control falls out of the block to the Update call below. For example, "2*"
                    // with caret 2 becomes "2*cos".
                    if (!char.IsDigit(text[this.FormulaStartPosition - 1]) && (text[this.FormulaStartPosition - 1] != ')'))
                    {
                        if (text[this.FormulaStartPosition - 1] != '.')
                        {
                            if ((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y'))
                            {
                                if (text[this.FormulaStartPosition - 1] != 'Z')
                                {
                                    if (text[this.FormulaStartPosition - 1] != 'I')
                                    {
                                        if (text[this.FormulaStartPosition - 1] != 'J')
                                        {
                                            if (text[this.FormulaStartPosition - 1] == 'K')
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // FormulaStartPosition then advances by three inside Update, leaving the caret
                // after the full token.
                this.Update("cos");
            }
        }

        /// <summary>
        /// Clear key: empties every box of the current mode and forgets the active box and caret,
        /// so the next key needs a box to be chosen again.
        /// </summary>
        private void btnCtl_Click(object sender, EventArgs e)
        {
            if (!this.panelTest.Visible)
            {
                if (this.checkBoxFormula.Checked)
                {
                    // Variable mode clears all six variable boxes, not only the focused one.
                    this.textBoxX.Text = "";
                    this.textBoxY.Text = "";
                    this.textBoxZ.Text = "";
                    this.textBoxI.Text = "";
                    this.textBoxJ.Text = "";
                    this.textBoxK.Text = "";
                    // Dropping the variable focus makes variable-mode keys do nothing until a
                    // variable box gets focus again.
                    this.FocusedVariableBox = null;
                    this.VariableStartPosition = 0;
                }
                else
                {
                    // Formula mode clears the condition, true and false boxes together.
                    this.conditionBox.Text = "";
                    this.trueFormulaBox.Text = "";
                    this.falseFormulaBox.Text = "";
                    // With FocusedFormulaBox null, the formula-mode key handlers that check it do
                    // nothing until a formula box gets focus again.
                    this.FocusedFormulaBox = null;
                    this.FormulaStartPosition = 0;
                }
            }
            else
            {
                // In test mode every channel box is reset to "0" rather than emptied. Update
                // treats a lone "0" as a placeholder that the next non-dot key replaces.
                this.textBoxC01.Text = "0";
                this.textBoxC02.Text = "0";
                this.textBoxC03.Text = "0";
                this.textBoxC04.Text = "0";
                this.textBoxC05.Text = "0";
                this.textBoxC06.Text = "0";
                this.textBoxC07.Text = "0";
                this.textBoxC08.Text = "0";
                this.textBoxC09.Text = "0";
                this.textBoxC10.Text = "0";
                this.textBoxC11.Text = "0";
                this.textBoxC12.Text = "0";
                this.textBoxC13.Text = "0";
                this.textBoxC14.Text = "0";
                this.textBoxC15.Text = "0";
                this.textBoxC16.Text = "0";
                this.textBoxC17.Text = "0";
                this.textBoxC18.Text = "0";
                // Clearing ChannelInput and the caret keeps Update from splicing keys into the old
                // text. textBoxC01_GotFocus reloads ChannelInput from the next channel box
                // entered.
                this.ChannelInput = "";
                this.ChannelStartPosition = 0;
                // The test result box is emptied so no result from earlier inputs stays on screen.
                this.finalResultBox.Text = "";
            }
        }

        /// <summary>
        /// Decimal point key. In variable and test modes, Update itself refuses a dot when the box
        /// is empty or already has one anywhere in it.
        /// </summary>
        private void btnDec_Click(object sender, EventArgs e)
        {
            if ((!this.panelTest.Visible && this.checkBoxFormula.Checked) || this.panelTest.Visible)
            {
                this.Update(".");
            }
            else if (this.FocusedFormulaBox != null)
            {
                string text = this.FocusedFormulaBox.Text;
                // A formula dot must follow a digit, so a caret at 0 is refused.
                if (this.FormulaStartPosition == 0)
                {
                    return;
                }
                // For example, "X+" with caret 2 gets no dot.
                if (!char.IsDigit(text[this.FormulaStartPosition - 1]))
                {
                    return;
                }
                // No dot is placed when the character three positions before the caret is 'C'. For
                // example, "C12" with caret 3 has text[0] == 'C', so it is refused.
                if ((this.FormulaStartPosition >= 3) && (text[this.FormulaStartPosition - 3] == 'C'))
                {
                    return;
                }
                // This scans left from the caret over the run of digits. Meeting a '.' first means
                // the current number already has a decimal point. For example, "X+3.14" with caret
                // 6 sees '4', '1', then '.', so it returns. "2*31" with caret 4 sees '1', '3',
                // then '*', breaks, and inserts.
                int num = this.FormulaStartPosition - 1;
                while (num >= 0)
                {
                    if (text[num] == '.')
                    {
                        return;
                    }
                    if (!char.IsDigit(text[num]))
                    {
                        break;
                    }
                    num--;
                }
                // A run of digits reaching index 0 ends the loop at -1 without a dot being found,
                // so such a number also gets a dot.
                if (char.IsDigit(text[this.FormulaStartPosition - 1]))
                {
                    this.Update(".");
                }
            }
        }

        /// <summary>
        /// Division key for formula mode. It shares its acceptance rule with btnMult_Click and
        /// btnPlu_Click.
        /// </summary>
        private void btnDiv_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                // An empty formula cannot start with a division sign.
                if (text == "")
                {
                    return;
                }
                // The operator must follow an operand: a digit, a variable letter or ')'. For
                // example, "X" with caret 1 becomes "X/", and "X+" with caret 2 is refused. With a
                // non-empty box and the caret at 0, this test is skipped and "/" is inserted at
                // the front.
                if ((this.FormulaStartPosition >= 1) && (!char.IsDigit(text[this.FormulaStartPosition - 1]) && ((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I')) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    return;
                }
                this.Update("/");
            }
        }

        /// <summary>
        /// This one button has two roles, chosen by its caption, which btnTest_Click switches. As
        /// "=" it inserts an equals sign into a formula box; as "-" it adds a sign to a channel
        /// value in test mode.
        /// </summary>
        private void btnEq_Click(object sender, EventArgs e)
        {
            if (((Button) sender).Text == "=")
            {
                if (this.FocusedFormulaBox != null)
                {
                    // FormulaBoxIndex is set by the formula GotFocus handlers: 0 for the condition
                    // box, 1 for the true box, 2 for the false box.
                    if (this.FormulaBoxIndex != 0)
                    {
                        string text = this.FocusedFormulaBox.Text;
                        // In the true and false boxes, "=" is allowed only right after a leading
                        // three-character prefix starting with 'C'. For example, "C05" with caret
                        // 3 becomes "C05=", while "X" with caret 1 is refused.
                        if ((this.FormulaStartPosition == 3) && (text[0] == 'C'))
                        {
                            this.Update("=");
                        }
                    }
                    else
                    {
                        // The condition box takes "=" anywhere, with no position rules.
                        this.Update("=");
                    }
                }
            }
            else if ((this.ChannelStartPosition == 0) && (this.FocusedChannelBox != null))
            {
                // A sign is added only with the caret at the front, and only when the text has no
                // '-' anywhere, so a value never gets two minus signs.
                for (int i = 0; i < this.FocusedChannelBox.Text.Length; i++)
                {
                    if (this.FocusedChannelBox.Text[i] == '-')
                    {
                        return;
                    }
                }
                // In test mode Update prepends the sign to ChannelInput. A box holding just "0" is
                // emptied first, so "0" becomes "-" and "12" becomes "-12".
                this.Update("-");
            }
        }

        /// <summary>
        /// Moves the stored caret of the current mode one place left and mirrors it into the box's
        /// SelectionStart. The caret stops at 0.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (!this.panelTest.Visible)
            {
                if (this.checkBoxFormula.Checked)
                {
                    if (this.FocusedVariableBox == null)
                    {
                        return;
                    }
                    if (this.VariableStartPosition > 0)
                    {
                        this.VariableStartPosition--;
                        this.FocusedVariableBox.SelectionStart = this.VariableStartPosition;
                    }
                    // Focus goes back to the box even when the caret did not move, so the caret
                    // stays visible.
                    this.FocusedVariableBox.Focus();
                }
                else
                {
                    if (this.FocusedFormulaBox == null)
                    {
                        return;
                    }
                    if (this.FormulaStartPosition > 0)
                    {
                        this.FormulaStartPosition--;
                        this.FocusedFormulaBox.SelectionStart = this.FormulaStartPosition;
                    }
                    this.FocusedFormulaBox.Focus();
                }
            }
            else
            {
                if (this.FocusedChannelBox == null)
                {
                    return;
                }
                // Channel carets follow the same rule. ChannelStartPosition is what Update and
                // backspace use, so the stored value and the box must agree.
                if (this.ChannelStartPosition > 0)
                {
                    this.ChannelStartPosition--;
                    this.FocusedChannelBox.SelectionStart = this.ChannelStartPosition;
                }
                this.FocusedChannelBox.Focus();
            }
        }

        /// <summary>
        /// Minus key. In formula mode it may start an empty formula as a unary sign or follow an
        /// operand. In variable mode it may only be a leading sign.
        /// </summary>
        private void btnMin_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    // This early return also skips the variable branch below. The variable branch
                    // can therefore run only while FocusedFormulaBox is null.
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                // Unlike '+', '*' and '/', a minus may open an empty formula.
                if (text == "")
                {
                    this.Update("-");
                    return;
                }
                // Otherwise the rule matches btnDiv_Click: a digit, a variable letter or ')' must
                // precede it, and a caret at 0 in non-empty text accepts it.
                if ((this.FormulaStartPosition >= 1) && (!char.IsDigit(text[this.FormulaStartPosition - 1]) && ((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I')) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    return;
                }
                this.Update("-");
            }
            // Variable branch: a minus is accepted only as the first character of the value.
            if (this.checkBoxFormula.Checked && (this.FocusedVariableBox != null))
            {
                string text2 = this.FocusedVariableBox.Text;
                if (text2 == "")
                {
                    this.Update("-");
                    return;
                }
                // For example, "5" with caret 0 becomes "-5". "-5" is refused because it already
                // starts with '-'. "0" with caret 0 becomes "-", because Update drops a lone "0"
                // before inserting.
                if (((this.VariableStartPosition == 0) && (text2.Length > 0)) && (text2[0] != '-'))
                {
                    this.Update("-");
                }
            }
        }

        /// <summary>
        /// Multiplication key. It uses the same operand-before-operator rule as btnDiv_Click,
        /// inserting "*".
        /// </summary>
        private void btnMult_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                if (text == "")
                {
                    return;
                }
                if ((this.FormulaStartPosition >= 1) && (!char.IsDigit(text[this.FormulaStartPosition - 1]) && ((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I')) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    return;
                }
                this.Update("*");
            }
        }

        /// <summary>
        /// Opening bracket key for formula mode. It is allowed at the start of a box or after
        /// anything except a digit or ')'.
        /// </summary>
        private void btnOpenB_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                // An empty box, or a caret at 0, always accepts "(".
                if ((text.Length == 0) || (this.FormulaStartPosition == 0))
                {
                    this.Update("(");
                }
                else if (this.FormulaStartPosition >= 1)
                {
                    // After ')', a new group would need an operator first, so the key is ignored.
                    if (text[this.FormulaStartPosition - 1] == ')')
                    {
                        return;
                    }
                    // A bracket right after a digit is refused. After an operator, '(', a variable
                    // letter or '.', it is inserted; for example, "2*" becomes "2*(".
                    if (!char.IsDigit(text[this.FormulaStartPosition - 1]))
                    {
                        this.Update("(");
                    }
                }
            }
        }

        /// <summary>
        /// Addition key. It uses the same operand-before-operator rule as btnDiv_Click, inserting
        /// "+".
        /// </summary>
        private void btnPlu_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                if (text == "")
                {
                    return;
                }
                if ((this.FormulaStartPosition >= 1) && (!char.IsDigit(text[this.FormulaStartPosition - 1]) && ((text[this.FormulaStartPosition - 1] != 'X') && (text[this.FormulaStartPosition - 1] != 'Y')) && ((text[this.FormulaStartPosition - 1] != 'Z') && (text[this.FormulaStartPosition - 1] != 'I')) && (((text[this.FormulaStartPosition - 1] != 'J') && (text[this.FormulaStartPosition - 1] != 'K')) && (text[this.FormulaStartPosition - 1] != ')'))))
                {
                    return;
                }
                this.Update("+");
            }
        }

        /// <summary>
        /// Moves the stored caret of the current mode one place right and mirrors it into
        /// SelectionStart. The caret stops at the text length.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (!this.panelTest.Visible)
            {
                if (this.checkBoxFormula.Checked)
                {
                    if (this.FocusedVariableBox == null)
                    {
                        return;
                    }
                    // The stored caret may equal the length, meaning "after the last character".
                    // Update then appends instead of splicing.
                    if (this.VariableStartPosition < this.FocusedVariableBox.Text.Length)
                    {
                        this.VariableStartPosition++;
                        this.FocusedVariableBox.SelectionStart = this.VariableStartPosition;
                    }
                    this.FocusedVariableBox.Focus();
                }
                else
                {
                    if (this.FocusedFormulaBox == null)
                    {
                        return;
                    }
                    if (this.FormulaStartPosition < this.FocusedFormulaBox.Text.Length)
                    {
                        this.FormulaStartPosition++;
                        this.FocusedFormulaBox.SelectionStart = this.FormulaStartPosition;
                    }
                    this.FocusedFormulaBox.Focus();
                }
            }
            else
            {
                if (this.FocusedChannelBox == null)
                {
                    return;
                }
                if (this.ChannelStartPosition < this.FocusedChannelBox.Text.Length)
                {
                    this.ChannelStartPosition++;
                    this.FocusedChannelBox.SelectionStart = this.ChannelStartPosition;
                }
                this.FocusedChannelBox.Focus();
            }
        }

        /// <summary>
        /// Inserts the "sin" token. It uses the same placement rule as btnCos_Click, written as one
        /// combined test.
        /// </summary>
        private void btnSin_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                if ((text.Length == 0) || (this.FormulaStartPosition == 0))
                {
                    this.Update("sin");
                    return;
                }
                if ((text.Length == 1) && (text[0] == '('))
                {
                    this.Update("sin");
                    return;
                }
                if (this.FormulaStartPosition >= 1)
                {
                    // The key is refused after a digit, a variable letter, ')' or '.'. For
                    // example, "X*" with caret 2 becomes "X*sin", and "3" with caret 1 is refused.
                    if (char.IsDigit(text[this.FormulaStartPosition - 1]) || (((text[this.FormulaStartPosition - 1] == 'X') || (text[this.FormulaStartPosition - 1] == 'Y')) || (((text[this.FormulaStartPosition - 1] == 'Z') || (text[this.FormulaStartPosition - 1] == 'I')) || ((text[this.FormulaStartPosition - 1] == 'J') || (text[this.FormulaStartPosition - 1] == 'K')))) || ((text[this.FormulaStartPosition - 1] == ')') || (text[this.FormulaStartPosition - 1] == '.')))
                    {
                        return;
                    }
                    this.Update("sin");
                }
            }
        }

        /// <summary>
        /// Inserts the "sqrt" token, with the same placement rule as btnSin_Click and btnCos_Click.
        /// Update advances the caret by four.
        /// </summary>
        private void btnSqrt_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                if ((text.Length == 0) || (this.FormulaStartPosition == 0))
                {
                    this.Update("sqrt");
                    return;
                }
                if ((text.Length == 1) && (text[0] == '('))
                {
                    this.Update("sqrt");
                    return;
                }
                if (this.FormulaStartPosition >= 1)
                {
                    // As with sin, any operand or '.' before the caret blocks the token. Operators
                    // and '(' allow it.
                    if (char.IsDigit(text[this.FormulaStartPosition - 1]) || (((((text[this.FormulaStartPosition - 1] == 'X') || (text[this.FormulaStartPosition - 1] == 'Y')) || ((text[this.FormulaStartPosition - 1] == 'Z') || (text[this.FormulaStartPosition - 1] == 'I'))) || ((text[this.FormulaStartPosition - 1] == 'J') || (text[this.FormulaStartPosition - 1] == 'K'))) || ((text[this.FormulaStartPosition - 1] == ')') || (text[this.FormulaStartPosition - 1] == '.'))))
                    {
                        return;
                    }
                    this.Update("sqrt");
                }
            }
        }

        /// <summary>
        /// Toggles between test mode and edit mode. The current caption of btnTest, compared with
        /// entry 0x12 of MainForm.LangCVT, decides which way the toggle goes.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Entering test mode: panelTest.Visible becomes true, and the other handlers read that
            // value as the test-mode flag.
            if (this.btnTest.Text == MainForm.LangCVT[0x12])
            {
                this.panelTest.Visible = true;
                this.panelcalculatebtn.Visible = true;
                this.btnTest.Text = MainForm.LangCVT[0x14];
                this.btnCal.Visible = true;
                // Hiding the check box and the variable boxes means only the channel boxes remain
                // as typing targets while testing.
                this.checkBoxFormula.Visible = false;
                this.btnExit.Enabled = false;
                this.btnAccept.Enabled = false;
                // Renaming btnEq to "-" switches btnEq_Click to its channel-sign branch.
                this.btnEq.Text = "-";
                this.panelConst.Visible = false;
                this.panelLogic.Visible = false;
                this.textBoxX.Visible = false;
                this.textBoxY.Visible = false;
                this.textBoxZ.Visible = false;
                this.textBoxI.Visible = false;
                this.textBoxJ.Visible = false;
                this.textBoxK.Visible = false;
                this.btnExit.Visible = false;
                this.btnAccept.Visible = false;
            }
            else
            {
                // Leaving test mode restores the edit layout, hands the "=" role back to btnEq and
                // re-enables Exit and Accept.
                this.panelTest.Visible = false;
                this.panelcalculatebtn.Visible = false;
                this.btnTest.Text = MainForm.LangCVT[0x12];
                this.btnCal.Visible = false;
                this.checkBoxFormula.Visible = true;
                this.btnExit.Enabled = true;
                this.btnAccept.Enabled = true;
                this.btnEq.Text = "=";
                this.panelConst.Visible = true;
                this.panelLogic.Visible = true;
                this.textBoxX.Visible = true;
                this.textBoxY.Visible = true;
                this.textBoxZ.Visible = true;
                this.textBoxI.Visible = true;
                this.textBoxJ.Visible = true;
                this.textBoxK.Visible = true;
                this.btnExit.Visible = true;
                this.btnAccept.Visible = true;
            }
        }

        /// <summary>
        /// Power key. It inserts "^" only right after a digit or a variable letter, and never after
        /// ')' or at the start of the box.
        /// </summary>
        private void btnx2y_Click(object sender, EventArgs e)
        {
            if (this.FocusedFormulaBox != null)
            {
                if (this.checkBoxFormula.Checked)
                {
                    return;
                }
                string text = this.FocusedFormulaBox.Text;
                if (text.Length == 0)
                {
                    return;
                }
                // For example, "X" with caret 1 becomes "X^", and "(X)" with caret 3 is refused. A
                // caret at 0 fails the first test, so nothing is inserted.
                if ((this.FormulaStartPosition >= 1) && (char.IsDigit(text[this.FormulaStartPosition - 1]) || (((text[this.FormulaStartPosition - 1] == 'X') || (text[this.FormulaStartPosition - 1] == 'Y')) || ((text[this.FormulaStartPosition - 1] == 'Z') || (text[this.FormulaStartPosition - 1] == 'I'))) || ((text[this.FormulaStartPosition - 1] == 'J') || (text[this.FormulaStartPosition - 1] == 'K'))))
                {
                    this.Update("^");
                }
            }
        }

        /// <summary>
        /// Makes the condition box the target of formula-mode keys. It has no effect while the
        /// check box is ticked.
        /// </summary>
        private void conditionBox_GotFocus(object sender, EventArgs e)
        {
            if (!this.checkBoxFormula.Checked)
            {
                this.FocusedFormulaBox = (TextBox) sender;
                // Dropping any variable focus means only one group of boxes is active for editing
                // at a time.
                this.FocusedVariableBox = null;
                this.VariableStartPosition = 0;
                // Index 0 lets btnEq_Click place "=" freely in this box.
                this.FormulaBoxIndex = 0;
            }
        }

        /// <summary>
        /// When this runs as the box's Validating handler, which happens as focus leaves, it saves
        /// the caret. Keypad handlers read FormulaStartPosition, not the box, so this is how they
        /// learn where the user left the caret.
        /// </summary>
        private void conditionBox_Validating(object sender, CancelEventArgs e)
        {
            this.FormulaStartPosition = ((TextBox) sender).SelectionStart;
        }

        /// <summary>
        /// Makes the false-result box the target of formula-mode keys, with FormulaBoxIndex 2. This
        /// restricts "=" as described in btnEq_Click.
        /// </summary>
        private void falseFormulaBox_GotFocus(object sender, EventArgs e)
        {
            if (!this.checkBoxFormula.Checked)
            {
                this.FocusedFormulaBox = (TextBox) sender;
                this.FocusedVariableBox = null;
                this.VariableStartPosition = 0;
                this.FormulaBoxIndex = 2;
            }
        }

        /// <summary>
        /// Saves the caret as focus leaves the false box, for the next keypad insertion.
        /// </summary>
        private void falseFormulaBox_Validating(object sender, CancelEventArgs e)
        {
            this.FormulaStartPosition = ((TextBox) sender).SelectionStart;
        }

        /// <summary>
        /// Shared by all eighteen channel boxes. It loads the entered box's text into ChannelInput,
        /// because Update edits that copy rather than the box text.
        /// </summary>
        private void textBoxC01_GotFocus(object sender, EventArgs e)
        {
            this.ChannelInput = ((TextBox) sender).Text;
            this.FocusedChannelBox = (TextBox) sender;
        }

        /// <summary>
        /// Saves the channel caret as focus leaves a channel box. ChannelStartPosition ends up
        /// holding the box's SelectionStart.
        /// </summary>
        private void textBoxC01_Validating(object sender, CancelEventArgs e)
        {
            this.ChannelStartPosition = 0;
            this.ChannelStartPosition = ((TextBox) sender).SelectionStart;
        }

        /// <summary>
        /// Makes the true-result box the target of formula-mode keys, with FormulaBoxIndex 1.
        /// </summary>
        private void trueFormulaBox_GotFocus(object sender, EventArgs e)
        {
            if (!this.checkBoxFormula.Checked)
            {
                this.FocusedFormulaBox = (TextBox) sender;
                this.FocusedVariableBox = null;
                this.VariableStartPosition = 0;
                this.FormulaBoxIndex = 1;
            }
        }

        /// <summary>
        /// Saves the caret as focus leaves the true box, for the next keypad insertion.
        /// </summary>
        private void trueFormulaBox_Validating(object sender, CancelEventArgs e)
        {
            this.FormulaStartPosition = ((TextBox) sender).SelectionStart;
        }

        /// <summary>
        /// Inserts data at the stored caret of the active box for the current mode, moves the caret
        /// past the insertion, and clears Tested. It is the single place where keypad text reaches
        /// a box.
        /// </summary>
        public void Update(string data)
        {
            // Any exception leaves the method silently, skipping the Tested reset. For example, a
            // null FocusedFormulaBox in formula mode throws here and the key does nothing.
            try
            {
                if (!this.panelTest.Visible)
                {
                    if (!this.checkBoxFormula.Checked)
                    {
                        // A caret inside the text splices the data in. For example, "X+2" with
                        // caret 2 and data "cos" becomes "X+cos2", and the caret moves to 5.
                        if (this.FormulaStartPosition < this.FocusedFormulaBox.Text.Length)
                        {
                            this.FocusedFormulaBox.Text = this.FocusedFormulaBox.Text.Substring(0, this.FormulaStartPosition) + data + this.FocusedFormulaBox.Text.Substring(this.FormulaStartPosition);
                            this.FormulaStartPosition += data.Length;
                        }
                        else
                        {
                            // A caret at or past the end appends and then snaps the stored caret
                            // to the new length. A stale caret larger than the text therefore
                            // cannot cause a bad Substring.
                            this.FocusedFormulaBox.Text = this.FocusedFormulaBox.Text + data;
                            this.FormulaStartPosition = this.FocusedFormulaBox.Text.Length;
                        }
                        // Placing the selection, scrolling and refocusing keeps the visible caret
                        // where the next key will insert.
                        this.FocusedFormulaBox.Select(this.FormulaStartPosition, 0);
                        this.FocusedFormulaBox.ScrollToCaret();
                        this.FocusedFormulaBox.Focus();
                    }
                    else if (this.FocusedVariableBox != null)
                    {
                        string text = this.FocusedVariableBox.Text;
                        // A variable value may hold at most one '.', and cannot start with one.
                        if (data == ".")
                        {
                            if (text.Length == 0)
                            {
                                return;
                            }
                            for (int i = text.Length - 1; i >= 0; i--)
                            {
                                if (text[i] == '.')
                                {
                                    return;
                                }
                            }
                        }
                        // A lone "0" acts as a placeholder, so any key except "." replaces it. "0"
                        // plus "7" gives "7"; "0" plus "." gives "0.".
                        if ((text.Length == 1) && ((text == "0") && (data != ".")))
                        {
                            text = "";
                        }
                        // After the "0" is dropped, the text is empty, so this test fails and the
                        // data is appended. This holds whether the caret was at 0 or 1, and the
                        // caret ends at the new length.
                        if (this.VariableStartPosition < text.Length)
                        {
                            text = (text.Substring(0, this.VariableStartPosition) + data) + text.Substring(this.VariableStartPosition);
                            this.VariableStartPosition += data.Length;
                        }
                        else
                        {
                            text = text + data;
                            this.VariableStartPosition = text.Length;
                        }
                        // The edited copy is written back in one assignment, then the caret is
                        // restored on the box.
                        this.FocusedVariableBox.Text = text;
                        this.FocusedVariableBox.Select(this.VariableStartPosition, 0);
                        this.FocusedVariableBox.ScrollToCaret();
                        this.FocusedVariableBox.Focus();
                    }
                }
                else if (this.FocusedChannelBox != null)
                {
                    // Channel values follow the same dot rules as variable values, but they are
                    // checked against ChannelInput.
                    if (data == ".")
                    {
                        if (this.ChannelInput.Length == 0)
                        {
                            return;
                        }
                        for (int j = this.ChannelInput.Length - 1; j >= 0; j--)
                        {
                            if (this.ChannelInput[j] == '.')
                            {
                                return;
                            }
                        }
                    }
                    // As with variables, a channel holding just "0" is replaced rather than
                    // appended to. For example, "0" plus "5" gives "5", and "0" plus "-" gives
                    // "-".
                    if ((this.ChannelInput.Length == 1) && ((this.ChannelInput == "0") && (data != ".")))
                    {
                        this.ChannelInput = "";
                    }
                    // The splice uses ChannelStartPosition. For example, "12" with caret 1 and
                    // data "3" gives "132", and the caret moves to 2.
                    if (this.ChannelStartPosition < this.ChannelInput.Length)
                    {
                        this.ChannelInput = (this.ChannelInput.Substring(0, this.ChannelStartPosition) + data) + this.ChannelInput.Substring(this.ChannelStartPosition);
                        this.ChannelStartPosition += data.Length;
                    }
                    else
                    {
                        this.ChannelInput = this.ChannelInput + data;
                        this.ChannelStartPosition = this.ChannelInput.Length;
                    }
                    // ChannelInput is the source of truth here. The box shows it only after this
                    // assignment, which is why backspace and GotFocus keep the two in step.
                    this.FocusedChannelBox.Text = this.ChannelInput;
                    this.FocusedChannelBox.Select(this.ChannelStartPosition, 0);
                    this.FocusedChannelBox.ScrollToCaret();
                    this.FocusedChannelBox.Focus();
                }
                // Any change to a box's contents clears Tested, including a change made in test
                // mode.
                this.Tested = false;
            }
            catch
            {
            }
        }
    }
}
