/*
 * Handles the calculator keypad of ChanCalcForm: the channel keys C11 to C18, the variable keys X,
 * Y, Z, I, J, K, cursor moves, backspace, clear, the test button and the F1 to F6 helper keys.
 * Every handler first picks its target from shared state. A visible panelTest means test mode on
 * the channel boxes, a non-null FuntionLabel means a helper function "Fn=..." sits in formulaBox,
 * a checked checkBoxFormula means the variable boxes, and otherwise the main formula is edited.
 * Each target keeps its own cursor field, which the handlers read instead of the caret. Insert
 * keys check the character before that cursor and hand accepted tokens to Update.
 */
using System;
using System.Windows.Forms;
using Navigator6000;

namespace ChannelCalc
{
    public partial class ChanCalcForm : UserControl
    {
        /// <summary>
        /// Decides whether the C11 key may insert its token. The cursor it checks depends on the
        /// target: ResultStartPosition for the main formula, FunctionStartPosition for an open
        /// helper. Worked example: after a clear the box holds "0" with the cursor at 0, so both
        /// checks pass and Update receives "C11". If the cursor is first moved right to 1, the
        /// character before it is the digit 0 and the key is ignored.
        /// </summary>
        private void bntC11_Click(object sender, EventArgs e)
        {
            // Channel buttons are ignored while the variable boxes are being edited, unless a
            // helper function is being defined.
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            // The text is read once. Both cursor fields must lie between 0 and text.Length,
            // because text[position - 1] is indexed directly.
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                // A formula of one character accepts a channel only if that character is "0" (the
                // value btnCtl_Click resets to) or "(". Any other lone character blocks the
                // insert.
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    // Example: a box holding "5" refuses C11 at any cursor position, while a lone
                    // "(" lets the next check decide.
                    return;
                }
                // A channel reference may not directly follow a digit, a decimal point or one of
                // the variable letters X, Y, Z, I, J, K. Otherwise the tokens would run together:
                // pressing C11 after "2" would give "2C11". A closing parenthesis is allowed here,
                // unlike in the variable handlers further down.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    // Every channel token ends in a digit, so this check also refuses C11 straight
                    // after another channel: "C12" with the cursor at 3 has "2" before it. An
                    // operator must stand between two channel references.
                    return;
                }
                this.Update("C11");
                return;
            }
            else
            {
                // A function being edited starts with a three-character prefix such as "F1=". Only
                // a cursor past the prefix is checked against the previous character. At position
                // 3 the previous character is "=", so the insert always goes through.
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    // The helper branch has no single-character check, because its text always
                    // begins with the three-character prefix. Example: "F1=X" with the cursor at 4
                    // has "X" before it, so C11 is refused, while "F1=X+" with the cursor at 5
                    // accepts it.
                    return;
                }
                this.Update("C11");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C12". Example: "C11+" with the
        /// cursor at 4 has "+" before it, so the key adds "C12" after the operator.
        /// </summary>
        private void bntC12_Click(object sender, EventArgs e)
        {
            // The DefineFunct exception lets a helper receive channel keys even while
            // checkBoxFormula is checked. The variable keys further down have no such exception.
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                // A formula of "0" passes here at any cursor, but with the cursor at 1 the digit
                // test that follows still refuses the key.
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C12");
                return;
            }
            else
            {
                // Positions 0 to 2 skip the test entirely, so the prefix characters are never
                // examined. btnLeft_Click, btnBkspace_Click and btnCtl_Click all keep this cursor
                // at 3 or more.
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C12");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C13". Example: "(X+1)" with the
        /// cursor at 5 has ")" before it, which is accepted here although the variable keys refuse
        /// it.
        /// </summary>
        private void btnC13_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                // A decimal point counts like a digit. "2." with the cursor at 2 refuses the key,
                // so a channel cannot stand where the fraction digits are expected.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C13");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C13");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C14". A cursor at 0 skips the
        /// previous-character test, so a channel can be inserted at the very start of any formula
        /// that passes the single-character check.
        /// </summary>
        private void bntC14_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                // Only the six uppercase variable letters, digits and the point are tested. The
                // "C" of a channel token is never the character before the cursor after a whole
                // token, because such tokens end in a digit.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C14");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C14");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C15". Example: a lone "X" is
        /// refused by the single-character check before the cursor is even looked at, whereas "X*"
        /// with the cursor at 2 accepts the key.
        /// </summary>
        private void bntC15_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C15");
                return;
            }
            else
            {
                // Only FunctionStartPosition is checked here. ResultStartPosition keeps its
                // main-formula value while a helper is open.
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C15");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C16".
        /// </summary>
        private void bntC16_Click(object sender, EventArgs e)
        {
            // When the variable boxes are shown and no helper is being defined, the key is dropped
            // before the formula text is even read.
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C16");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C16");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C17". panelTest.Visible is not
        /// consulted, so only checkBoxFormula and DefineFunct can block the key before the text
        /// checks.
        /// </summary>
        private void bntC17_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C17");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C17");
                return;
            }
        }

        /// <summary>
        /// Applies the same checks as bntC11_Click, with the token "C18".
        /// </summary>
        private void bntC18_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked && !this.DefineFunct)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C18");
                return;
            }
            else
            {
                // Example: "F6=" with the cursor at 3 has "=" before it, so C18 goes straight
                // after the prefix.
                if (this.FunctionStartPosition >= 3 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("C18");
                return;
            }
        }

        /// <summary>
        /// Each editing target keeps its own cursor. ResultStartPosition serves the main formula,
        /// VariableStartPosition the focused variable box, FunctionStartPosition a helper function,
        /// and ChannelBoxPosition the channel box in test mode. With a helper open and
        /// checkBoxFormula checked, the key does nothing.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Test mode is checked first, so the channel cursor takes priority over every other
            // target while panelTest is visible.
            if (!this.panelTest.Visible)
            {
                if (this.FuntionLabel == null)
                {
                    // With checkBoxFormula checked, the key moves inside the focused variable box
                    // instead of the formula.
                    if (!this.checkBoxFormula.Checked)
                    {
                        // The cursor stops at 0 and never goes negative. Focus is returned either
                        // way so the caret stays visible.
                        if (this.ResultStartPosition > 0)
                        {
                            this.ResultStartPosition--;
                            this.formulaBox.SelectionStart = this.ResultStartPosition;
                        }
                        this.formulaBox.Focus();
                        return;
                    }
                    // When no variable box is focused, the key has no target and nothing changes.
                    if (this.FocusedTextBox == null)
                    {
                        return;
                    }
                    // Example: "1.5" with VariableStartPosition 2 moves to 1, putting the caret
                    // between "1" and ".".
                    if (this.VariableStartPosition > 0)
                    {
                        this.VariableStartPosition--;
                        this.FocusedTextBox.SelectionStart = this.VariableStartPosition;
                    }
                    this.FocusedTextBox.Focus();
                    return;
                }
                else if (!this.checkBoxFormula.Checked)
                {
                    // The lower bound is 3, not 0, so the cursor cannot enter the "Fn=" prefix.
                    // Example: "F1=X" with the cursor at 4 moves to 3 and stays there on the next
                    // press.
                    if (this.FunctionStartPosition > 3)
                    {
                        this.FunctionStartPosition--;
                        this.formulaBox.SelectionStart = this.FunctionStartPosition;
                    }
                    this.formulaBox.Focus();
                    return;
                }
            }
            else
            {
                // A null ChannelTextBox leaves the key without a target, so nothing moves.
                if (this.ChannelTextBox == null)
                {
                    return;
                }
                if (this.ChannelBoxPosition > 0)
                {
                    this.ChannelBoxPosition--;
                    this.ChannelTextBox.SelectionStart = this.ChannelBoxPosition;
                }
                this.ChannelTextBox.Focus();
            }
        }

        /// <summary>
        /// Deletes the character before the cursor of the current target. The helper branch
        /// protects the prefix with the same bound of 3 as btnLeft_Click and then saves the
        /// shortened body to its helper. The main branch refreshes result and the channel branch
        /// refreshes ChannelInput, while deletions in a variable box update neither.
        /// </summary>
        private void btnBkspace_Click(object sender, EventArgs e)
        {
            if (!this.panelTest.Visible)
            {
                if (this.FuntionLabel == null)
                {
                    if (!this.checkBoxFormula.Checked)
                    {
                        // At position 0 there is nothing before the cursor, so the key changes
                        // nothing except the Tested reset at the end.
                        if (this.ResultStartPosition > 0)
                        {
                            // This removes the character before the cursor. Position > 0 keeps
                            // Substring(0, pos - 1) in range. Example: "12+3" with the cursor at 3
                            // becomes "12" + "3" = "123", and the cursor moves to 2.
                            this.formulaBox.Text = this.formulaBox.Text.Substring(0, this.ResultStartPosition - 1) + this.formulaBox.Text.Substring(this.ResultStartPosition);
                            // result mirrors the formula box and must be refreshed after every
                            // edit of the main formula.
                            this.result = this.formulaBox.Text;
                            this.formulaBox.SelectionStart = this.ResultStartPosition - 1;
                            // The position is read back from SelectionStart, so the stored cursor
                            // is the one the text box actually accepted.
                            this.ResultStartPosition = this.formulaBox.SelectionStart;
                            this.formulaBox.Focus();
                        }
                    }
                    else
                    {
                        if (this.FocusedTextBox == null)
                        {
                            // This return leaves the method before the Tested reset at its end, so
                            // Tested keeps its value when no variable box is focused.
                            return;
                        }
                        if (this.VariableStartPosition > 0)
                        {
                            // Example: "3.14" with the cursor at 2 becomes "3" + "14" = "314", and
                            // the cursor moves to 1.
                            this.FocusedTextBox.Text = this.FocusedTextBox.Text.Substring(0, this.VariableStartPosition - 1) + this.FocusedTextBox.Text.Substring(this.VariableStartPosition);
                            this.FocusedTextBox.SelectionStart = this.VariableStartPosition - 1;
                            this.VariableStartPosition = this.FocusedTextBox.SelectionStart;
                            this.FocusedTextBox.Focus();
                        }
                    }
                }
                else if ((!this.checkBoxFormula.Checked || this.DefineFunct) && this.FunctionStartPosition > 3)
                {
                    this.formulaBox.Text = this.formulaBox.Text.Substring(0, this.FunctionStartPosition - 1) + this.formulaBox.Text.Substring(this.FunctionStartPosition);
                    this.formulaBox.SelectionStart = this.FunctionStartPosition - 1;
                    this.FunctionStartPosition = this.formulaBox.SelectionStart;
                    this.formulaBox.Focus();
                    // After each deletion the body after the prefix is written back to the
                    // matching helper. Example: "F2=X+1" stores "X+1" in F1Text.formula. The
                    // button labels are offset by one from the field names: F1 goes to F0Text, up
                    // to F6 to F5Text.
                    string text = this.formulaBox.Text;
                    // Two characters are always available here. The cursor was above 3 before the
                    // deletion, so at least the three prefix characters remain.
                    string b = text.Substring(0, 2);
                    // A prefix outside F1 to F6 matches none of these branches, and then no helper
                    // formula is stored.
                    if (b == "F1")
                    {
                        // A text of exactly "Fn=" leaves an empty body, so the helper's formula is
                        // set to "" rather than taking Substring(3) of nothing.
                        if (text.Length > 3)
                        {
                            this.F0Text.formula = text.Substring(3);
                        }
                        else
                        {
                            this.F0Text.formula = "";
                        }
                    }
                    else if (b == "F2")
                    {
                        if (text.Length > 3)
                        {
                            this.F1Text.formula = text.Substring(3);
                        }
                        else
                        {
                            this.F1Text.formula = "";
                        }
                    }
                    else if (b == "F3")
                    {
                        if (text.Length > 3)
                        {
                            this.F2Text.formula = text.Substring(3);
                        }
                        else
                        {
                            this.F2Text.formula = "";
                        }
                    }
                    else if (b == "F4")
                    {
                        if (text.Length > 3)
                        {
                            this.F3Text.formula = text.Substring(3);
                        }
                        else
                        {
                            this.F3Text.formula = "";
                        }
                    }
                    else if (b == "F5")
                    {
                        if (text.Length > 3)
                        {
                            this.F4Text.formula = text.Substring(3);
                        }
                        else
                        {
                            this.F4Text.formula = "";
                        }
                    }
                    else if (b == "F6")
                    {
                        if (text.Length > 3)
                        {
                            this.F5Text.formula = text.Substring(3);
                        }
                        else
                        {
                            this.F5Text.formula = "";
                        }
                    }
                }
            }
            else
            {
                if (this.ChannelTextBox == null)
                {
                    // As with the variable boxes, this return skips the Tested reset below.
                    return;
                }
                if (this.ChannelBoxPosition > 0)
                {
                    // Same deletion as for the main formula. ChannelInput is kept in step with the
                    // box text.
                    this.ChannelTextBox.Text = this.ChannelTextBox.Text.Substring(0, this.ChannelBoxPosition - 1) + this.ChannelTextBox.Text.Substring(this.ChannelBoxPosition);
                    // Example: "125" with the cursor at 3 becomes "12", ChannelInput becomes "12",
                    // and the cursor moves to 2.
                    this.ChannelInput = this.ChannelTextBox.Text;
                    this.ChannelTextBox.SelectionStart = this.ChannelBoxPosition - 1;
                    this.ChannelBoxPosition = this.ChannelTextBox.SelectionStart;
                    this.ChannelTextBox.Focus();
                }
            }
            // Any backspace marks the formula as untested, even when nothing was deleted.
            this.Tested = false;
        }

        /// <summary>
        /// Clears only the current target: the main formula, the variable boxes, the helper body or
        /// the channel boxes. The other targets, Tested, focus and the caret are left as they were.
        /// </summary>
        private void btnCtl_Click(object sender, EventArgs e)
        {
            // The last computed result is dropped on every clear, in every mode.
            this.Final = "";
            if (!this.panelTest.Visible)
            {
                // An open helper is cleared even when checkBoxFormula is checked, unlike the
                // behaviour of the cursor keys.
                if (this.FuntionLabel == null)
                {
                    if (!this.checkBoxFormula.Checked)
                    {
                        // Clearing resets the main formula to "0", not to "". The single-character
                        // checks in the insert handlers accept "0" as a starting point.
                        this.formulaBox.Text = "0";
                        this.result = "0";
                        // With the cursor at 0 in front of the "0", the insert handlers skip their
                        // previous-character test, so any first token is accepted.
                        this.ResultStartPosition = 0;
                        return;
                    }
                    // With checkBoxFormula checked, clear empties all six variable boxes and
                    // leaves the formula untouched.
                    this.textBoxX.Text = "";
                    this.textBoxY.Text = "";
                    this.textBoxZ.Text = "";
                    this.textBoxI.Text = "";
                    this.textBoxJ.Text = "";
                    this.textBoxK.Text = "";
                    return;
                }
                else
                {
                    // Clearing a helper function keeps only its "Fn=" prefix. This relies on the
                    // text holding at least three characters.
                    this.formulaBox.Text = this.formulaBox.Text.Substring(0, 3);
                    // The helper's stored formula keeps its old body here. A backspace cannot
                    // reach it at position 3, so the emptied body is written back when
                    // btnTest_Click closes the helper.
                    this.FunctionStartPosition = 3;
                }
            }
            else
            {
                this.textBoxC01.Text = "";
                this.textBoxC02.Text = "";
                this.textBoxC03.Text = "";
                this.textBoxC04.Text = "";
                this.textBoxC05.Text = "";
                this.textBoxC06.Text = "";
                this.textBoxC07.Text = "";
                this.textBoxC08.Text = "";
                this.textBoxC09.Text = "";
                this.textBoxC10.Text = "";
                this.textBoxC11.Text = "";
                this.textBoxC12.Text = "";
                this.textBoxC13.Text = "";
                this.textBoxC14.Text = "";
                this.textBoxC15.Text = "";
                this.textBoxC16.Text = "";
                this.textBoxC17.Text = "";
                this.textBoxC18.Text = "";
                // Clearing in test mode empties all eighteen channel value boxes and the result
                // box, and puts the channel cursor at the start.
                this.ChannelInput = "";
                this.ChannelBoxPosition = 0;
                this.finalResultBox.Text = "";
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The mode is inferred from the button caption. The caption LangCVT[18] means edit
            // mode, and any other caption means test or define mode. Captions and mode must
            // therefore change together.
            if (this.btnTest.Text == MainForm.LangCVT[18])
            {
                // With a helper function open, pressing the button in edit mode does nothing.
                if (this.FuntionLabel == null)
                {
                    this.panelTest.Visible = true;
                    this.panelcalculatebtn.Visible = true;
                    // With the caption now LangCVT[20], the next press finds a caption other than
                    // LangCVT[18] and takes the leaving branch.
                    this.btnTest.Text = MainForm.LangCVT[20];
                    this.btnCal.Visible = true;
                    this.checkBoxFormula.Visible = false;
                    // Exit and Accept are disabled as well as hidden while testing. The leaving
                    // branch re-enables them and shows them again.
                    this.btnExit.Enabled = false;
                    this.btnAccept.Enabled = false;
                    // In test mode the equals key is relabelled "-".
                    this.btnEq.Text = "-";
                    this.panelFunct.Visible = false;
                    this.paneldefinefunct.Visible = false;
                    this.panelConst.Visible = false;
                    this.btnExit.Visible = false;
                    this.btnAccept.Visible = false;
                    return;
                }
            }
            else
            {
                // These five controls are shown before the helper check, so they come back on
                // every exit from test or define mode.
                this.panelFunct.Visible = true;
                this.paneldefinefunct.Visible = true;
                this.panelConst.Visible = true;
                this.btnExit.Visible = true;
                this.btnAccept.Visible = true;
                // Unchecking raises functcheckBox_CheckedChanged immediately, before the rest of
                // this method runs. That handler can call back into btnTest_Click when the formula
                // still starts with "F?=".
                if (this.functcheckBox.Checked)
                {
                    this.functcheckBox.Checked = false;
                }
                // Trace for closing a helper in define mode. The caption is LangCVT[19], so this
                // branch runs, and unchecking functcheckBox calls btnTest_Click again. That nested
                // call saves the helper, clears FuntionLabel and restores MainFormula. Back here
                // FuntionLabel is now null, so the edit-mode reset below also runs, and the cursor
                // lands at the end of the main formula.
                if (this.FuntionLabel == null)
                {
                    this.panelTest.Visible = false;
                    this.panelcalculatebtn.Visible = false;
                    this.btnTest.Text = MainForm.LangCVT[18];
                    this.btnCal.Visible = false;
                    this.checkBoxFormula.Visible = true;
                    this.btnExit.Enabled = true;
                    this.btnAccept.Enabled = true;
                    this.btnEq.Text = "=";
                    // On leaving test mode the cursor goes to the end of the formula, and result
                    // is resynchronised with the box.
                    this.ResultStartPosition = this.formulaBox.Text.Length;
                    this.result = this.formulaBox.Text;
                    return;
                }
                // The constants panel was disabled when function definition began in btnF1_Click
                // to btnF6_Click. It is re-enabled here.
                this.panelConst.Enabled = true;
                // The caption returns to the edit caption before the save.
                // functcheckBox_CheckedChanged, comparing against LangCVT[19] after its nested
                // call, therefore sees that the mode has already changed.
                this.btnTest.Text = MainForm.LangCVT[18];
                // The same write-back as in btnBkspace_Click: the body after "Fn=" goes to the
                // helper with the index one lower.
                string text = this.formulaBox.Text;
                // Substring(0, 2) needs two characters. The helper text keeps its three-character
                // prefix because btnCtl_Click cuts it to exactly three and btnBkspace_Click stops
                // at position 3.
                string b = text.Substring(0, 2);
                // Example: "F4=Y*2" stores "Y*2" in F3Text.formula, and "F4=" alone stores "".
                if (b == "F1")
                {
                    if (text.Length > 3)
                    {
                        this.F0Text.formula = text.Substring(3);
                    }
                    else
                    {
                        this.F0Text.formula = "";
                    }
                }
                else if (b == "F2")
                {
                    if (text.Length > 3)
                    {
                        this.F1Text.formula = text.Substring(3);
                    }
                    else
                    {
                        this.F1Text.formula = "";
                    }
                }
                else if (b == "F3")
                {
                    if (text.Length > 3)
                    {
                        this.F2Text.formula = text.Substring(3);
                    }
                    else
                    {
                        this.F2Text.formula = "";
                    }
                }
                else if (b == "F4")
                {
                    if (text.Length > 3)
                    {
                        this.F3Text.formula = text.Substring(3);
                    }
                    else
                    {
                        this.F3Text.formula = "";
                    }
                }
                else if (b == "F5")
                {
                    if (text.Length > 3)
                    {
                        this.F4Text.formula = text.Substring(3);
                    }
                    else
                    {
                        this.F4Text.formula = "";
                    }
                }
                else if (b == "F6")
                {
                    if (text.Length > 3)
                    {
                        this.F5Text.formula = text.Substring(3);
                    }
                    else
                    {
                        this.F5Text.formula = "";
                    }
                }
                // Clearing FuntionLabel switches all keypad handlers back to the main formula. The
                // main formula text is then restored into the box.
                this.FuntionLabel = null;
                // ResultStartPosition and result are not set on this path. In the define-mode
                // trace above, the outer call sets them once it finds FuntionLabel null.
                this.formulaBox.Text = this.MainFormula;
            }
        }

        /// <summary>
        /// Works like btnLeft_Click with upper bounds instead of lower ones: each cursor may reach
        /// the length of its own box. As there, an open helper with checkBoxFormula checked leaves
        /// the key without effect.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (!this.panelTest.Visible)
            {
                if (this.FuntionLabel == null)
                {
                    if (!this.checkBoxFormula.Checked)
                    {
                        // The cursor may reach Text.Length, which places it after the last
                        // character, but never beyond.
                        if (this.ResultStartPosition < this.formulaBox.Text.Length)
                        {
                            this.ResultStartPosition++;
                            this.formulaBox.SelectionStart = this.ResultStartPosition;
                        }
                        this.formulaBox.Focus();
                        return;
                    }
                    if (this.FocusedTextBox == null)
                    {
                        return;
                    }
                    // Example: "1.5" with VariableStartPosition 3 is already at the end, so the
                    // field stays 3 and only focus is restored.
                    if (this.VariableStartPosition < this.FocusedTextBox.Text.Length)
                    {
                        this.VariableStartPosition++;
                        this.FocusedTextBox.SelectionStart = this.VariableStartPosition;
                    }
                    this.FocusedTextBox.Focus();
                    return;
                }
                else if (!this.checkBoxFormula.Checked)
                {
                    // No lower guard is needed here, because the helper cursor only grows, up to
                    // the full "Fn=..." length, such as 6 for "F1=X+1".
                    if (this.FunctionStartPosition < this.formulaBox.Text.Length)
                    {
                        this.FunctionStartPosition++;
                        this.formulaBox.SelectionStart = this.FunctionStartPosition;
                    }
                    this.formulaBox.Focus();
                    return;
                }
            }
            else
            {
                if (this.ChannelTextBox == null)
                {
                    return;
                }
                // The channel cursor is bounded by the length of its own box, not by formulaBox.
                if (this.ChannelBoxPosition < this.ChannelTextBox.Text.Length)
                {
                    this.ChannelBoxPosition++;
                    this.ChannelTextBox.SelectionStart = this.ChannelBoxPosition;
                }
                this.ChannelTextBox.Focus();
            }
        }

        /// <summary>
        /// Routes the F1 key to helper F0Text: the double-click path while DefineFunct is set, the
        /// single-click path otherwise. The key numbers run one ahead of the helper field names.
        /// </summary>
        private void btnF1_Click(object sender, EventArgs e)
        {
            if (this.DefineFunct)
            {
                // While a helper is being defined, the constants panel stays disabled until
                // btnTest_Click leaves definition.
                this.panelConst.Enabled = false;
                this.F0Text_OnDoubleClick(e);
                return;
            }
            this.F0Text_onSingleClick(e);
        }

        /// <summary>
        /// Routes key F2 to helper F1Text in the same way as btnF1_Click.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            if (this.DefineFunct)
            {
                this.panelConst.Enabled = false;
                this.F1Text_OnDoubleClick(e);
                return;
            }
            this.F1Text_onSingleClick(e);
        }

        /// <summary>
        /// Routes key F3 to helper F2Text in the same way as btnF1_Click.
        /// </summary>
        private void btnF3_Click(object sender, EventArgs e)
        {
            if (this.DefineFunct)
            {
                this.panelConst.Enabled = false;
                this.F2Text_OnDoubleClick(e);
                return;
            }
            this.F2Text_onSingleClick(e);
        }

        /// <summary>
        /// Routes key F4 to helper F3Text in the same way as btnF1_Click.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            if (this.DefineFunct)
            {
                this.panelConst.Enabled = false;
                this.F3Text_OnDoubleClick(e);
                return;
            }
            this.F3Text_onSingleClick(e);
        }

        /// <summary>
        /// Routes key F5 to helper F4Text. panelConst is disabled only on the define path; the
        /// single-click path leaves it as it is.
        /// </summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            if (this.DefineFunct)
            {
                this.panelConst.Enabled = false;
                this.F4Text_OnDoubleClick(e);
                return;
            }
            this.F4Text_onSingleClick(e);
        }

        /// <summary>
        /// Routes key F6 to helper F5Text, the last of the six.
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            if (this.DefineFunct)
            {
                this.panelConst.Enabled = false;
                this.F5Text_OnDoubleClick(e);
                return;
            }
            this.F5Text_onSingleClick(e);
        }

        /// <summary>
        /// Keeps DefineFunct and the test-button caption in step with the definition check box.
        /// Checking sets the define caption LangCVT[19], and unchecking first closes any open
        /// helper and then returns the caption to LangCVT[18]. Example: "F3=X" has "F" first and
        /// "=" third, so btnTest_Click saves "X" into F2Text before the caption check.
        /// </summary>
        private void functcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // DefineFunct follows the check box. The channel and backspace handlers consult it
                // to allow editing a function even while checkBoxFormula is checked.
                this.DefineFunct = this.functcheckBox.Checked;
                if (this.DefineFunct)
                {
                    // Checking only changes the caption; no helper is opened here.
                    this.btnTest.Text = MainForm.LangCVT[19];
                }
                else
                {
                    // Substring(2, 1) throws when the formula is shorter than three characters.
                    // The empty catch then swallows it, and the caption reset below is skipped.
                    string text = this.formulaBox.Text.Substring(0, 1);
                    string text2 = this.formulaBox.Text.Substring(2, 1);
                    // A formula of the form "F?=" means a helper is still open, so it is saved and
                    // closed through btnTest_Click before the caption is reset.
                    if (text == "F" && text2 == "=")
                    {
                        this.btnTest_Click(this.btnTest, e);
                    }
                    // The caption is reset only if it still shows the definition caption.
                    // btnTest_Click may already have changed it.
                    if (this.btnTest.Text == MainForm.LangCVT[19])
                    {
                        // Example: a main formula "C11+2" has "1" at index 2, so btnTest_Click is
                        // skipped and only this caption reset runs.
                        this.btnTest.Text = MainForm.LangCVT[18];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only when the box is unchecked; checking it changes nothing here. Any exception
        /// from Select or ScrollToCaret is caught and ignored.
        /// </summary>
        private void checkBoxFormula_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.checkBoxFormula.Checked)
                {
                    // When variable editing ends, each variable box is scrolled back to its first
                    // character. Long entries would otherwise stay scrolled to their end.
                    this.textBoxX.Select(0, 0);
                    this.textBoxX.ScrollToCaret();
                    this.textBoxY.Select(0, 0);
                    this.textBoxY.ScrollToCaret();
                    this.textBoxZ.Select(0, 0);
                    this.textBoxZ.ScrollToCaret();
                    this.textBoxI.Select(0, 0);
                    this.textBoxI.ScrollToCaret();
                    this.textBoxJ.Select(0, 0);
                    this.textBoxJ.ScrollToCaret();
                    this.textBoxK.Select(0, 0);
                    this.textBoxK.ScrollToCaret();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts the variable X under stricter rules than the channel keys. A closing parenthesis
        /// also blocks it, and checkBoxFormula blocks it even while a helper is being defined. In a
        /// helper, position 3, straight after "Fn=", is accepted without any check. Example: "F1="
        /// with the cursor at 3 takes X directly, while "F1=2" with the cursor at 4 refuses it
        /// because "2" is a digit.
        /// </summary>
        private void btnX_Click(object sender, EventArgs e)
        {
            // Variable letters are ignored while the variable boxes are being edited.
            if (this.checkBoxFormula.Checked)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                // Example: "(" with the cursor at 1 passes both checks and X is accepted. "0" with
                // the cursor at 1 fails the digit test that follows.
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                // Variables are stricter than channel references. They also may not follow ")", so
                // "(X)Y" cannot be built.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == ')' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("X");
                return;
            }
            else if (this.FunctionStartPosition == 3)
            {
                this.Update("X");
                return;
            }
            else
            {
                // btnLeft_Click, btnBkspace_Click and btnCtl_Click never move this cursor below 3.
                // From 4 upward, the character before it belongs to the body.
                if (this.FunctionStartPosition >= 1 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == ')' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("X");
                return;
            }
        }

        /// <summary>
        /// Applies the same rules as btnX_Click, inserting "Y". Example: "X" before the cursor
        /// refuses Y, so two variables cannot stand side by side as "XY"; an operator such as "*"
        /// must come between them.
        /// </summary>
        private void btnY_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                // A channel token ends in a digit, so "C11Y" cannot be built either.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == ')' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("Y");
                return;
            }
            else if (this.FunctionStartPosition == 3)
            {
                this.Update("Y");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 1 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == ')' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("Y");
                return;
            }
        }

        /// <summary>
        /// Applies the same rules as btnX_Click, inserting "Z".
        /// </summary>
        private void btnZ_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == ')' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("Z");
                return;
            }
            else if (this.FunctionStartPosition == 3)
            {
                this.Update("Z");
                return;
            }
            else
            {
                // Example: "F2=(X+1)" with the cursor at 8 has ")" before it, so Z is refused,
                // while "F2=(X+1)*" accepts it.
                if (this.FunctionStartPosition >= 1 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == ')' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("Z");
                return;
            }
        }

        /// <summary>
        /// Applies the same rules as btnX_Click, inserting "I". All six variable letters block one
        /// another in the previous-character test.
        /// </summary>
        private void btnI_Click(object sender, EventArgs e)
        {
            if (this.checkBoxFormula.Checked)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                // A decimal point before the cursor, as in "2." with the cursor at 2, refuses the
                // variable just as a digit does.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == ')' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("I");
                return;
            }
            else if (this.FunctionStartPosition == 3)
            {
                this.Update("I");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 1 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == ')' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("I");
                return;
            }
        }

        /// <summary>
        /// Applies the same rules as btnX_Click, inserting "J".
        /// </summary>
        private void btnJ_Click(object sender, EventArgs e)
        {
            // Unlike the channel keys, there is no DefineFunct exception here. With
            // checkBoxFormula checked, J is refused even while a helper is being defined.
            if (this.checkBoxFormula.Checked)
            {
                return;
            }
            string text = this.formulaBox.Text;
            if (this.FuntionLabel == null)
            {
                if (text.Length == 1 && text[0] != '0' && text[0] != '(')
                {
                    return;
                }
                // Example: "2+" with the cursor at 2 has "+" before it and accepts J, whereas a
                // lone "2" is refused earlier by the single-character check.
                if (this.ResultStartPosition >= 1 && (char.IsDigit(text[this.ResultStartPosition - 1]) || text[this.ResultStartPosition - 1] == '.' || text[this.ResultStartPosition - 1] == ')' || text[this.ResultStartPosition - 1] == 'X' || text[this.ResultStartPosition - 1] == 'Y' || text[this.ResultStartPosition - 1] == 'Z' || text[this.ResultStartPosition - 1] == 'I' || text[this.ResultStartPosition - 1] == 'J' || text[this.ResultStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("J");
                return;
            }
            else if (this.FunctionStartPosition == 3)
            {
                this.Update("J");
                return;
            }
            else
            {
                if (this.FunctionStartPosition >= 1 && (char.IsDigit(text[this.FunctionStartPosition - 1]) || text[this.FunctionStartPosition - 1] == '.' || text[this.FunctionStartPosition - 1] == ')' || text[this.FunctionStartPosition - 1] == 'X' || text[this.FunctionStartPosition - 1] == 'Y' || text[this.FunctionStartPosition - 1] == 'Z' || text[this.FunctionStartPosition - 1] == 'I' || text[this.FunctionStartPosition - 1] == 'J' || text[this.FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
                this.Update("J");
                return;
            }
        }
    }
}
