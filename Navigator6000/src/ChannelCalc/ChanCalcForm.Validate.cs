/*
 * Handles keypad input, checks and evaluates formulas for a channel calculator control, and writes
 * the formula back to the channel at ChanIndex. Update inserts each keypad string at a tracked
 * caret position, and clears Tested. The target is the main formula, a function formula, a
 * variable box or a test-panel channel box, and the Validating/Validated handlers record the caret
 * positions it uses. btnCal_Click expands F references, checks C references, substitutes variable
 * values and checks bracket counts and token order. It then reduces the tokens with
 * CalculateWithChExp into the string kept in Final, computes that string to a number and sets
 * Tested. btnExit_Click and btnAccept_Click copy Final, the typed formula and the six function
 * formulas into MainForm.DataChart; exit asks first when an untested formula differs from what is
 * stored.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Navigator6000;

namespace ChannelCalc {
    public partial class ChanCalcForm : UserControl {

        /// <summary>
        /// Inserts the variable K through Update only where it cannot directly follow a digit, dot,
        /// closing bracket or another variable letter, so K never joins a preceding operand. When
        /// checkBoxFormula is checked the key does nothing, so K never reaches the variable boxes.
        /// </summary>
        private void btnK_Click(Object sender, EventArgs e) {
            if (checkBoxFormula.Checked) {
                return;
            }

            String str = formulaBox.Text;

            if (FuntionLabel == null) {
                // A one-character main formula other than "0" or "(" blocks K; for example "5"
                // returns here, while "0" and "(" go on to the caret test below.
                if (str.Length == 1 && str[0] != '0' && str[0] != '(') {
                    return;
                }
                // The character just before the caret ResultStartPosition decides; at caret 0
                // nothing precedes it and K is allowed. Example: "2*" with caret 2 lets K in,
                // giving "2*K"; "12" with caret 2 is refused because '2' precedes the caret.
                if (ResultStartPosition >= 1) {
                    if (Char.IsDigit(str[ResultStartPosition - 1]) || str[ResultStartPosition - 1] == '.' || str[ResultStartPosition - 1] == ')' || str[ResultStartPosition - 1] == 'X'
                        || str[ResultStartPosition - 1] == 'Y' || str[ResultStartPosition - 1] == 'Z' || str[ResultStartPosition - 1] == 'I' || str[ResultStartPosition - 1] == 'J' || str[ResultStartPosition - 1] == 'K') {
                        return;
                    }
                }
                Update("K");
                return;
            }

            // In function-edit mode (FuntionLabel set), caret position 3 skips the
            // preceding-character test and inserts K directly.
            if (FunctionStartPosition == 3) {
                Update("K");
                return;
            }

            // Same rule as for the main formula, applied to the caret FunctionStartPosition within
            // formulaBox.Text.
            if (FunctionStartPosition >= 1) {
                if (Char.IsDigit(str[FunctionStartPosition - 1]) || str[FunctionStartPosition - 1] == '.' || str[FunctionStartPosition - 1] == ')' || str[FunctionStartPosition - 1] == 'X'
                    || str[FunctionStartPosition - 1] == 'Y' || str[FunctionStartPosition - 1] == 'Z' || str[FunctionStartPosition - 1] == 'I' || str[FunctionStartPosition - 1] == 'J' || str[FunctionStartPosition - 1] == 'K') {
                    return;
                }
            }
            Update("K");
        }

        /// <summary>
        /// Records the caret of the sending TextBox when it is left; Update later inserts keypad
        /// text into FocusedTextBox at VariableStartPosition.
        /// </summary>
        private void textBoxX_Validated(Object sender, EventArgs e) {
            VariableStartPosition = 0;
            VariableStartPosition = ((TextBox)sender).SelectionStart;
        }

        /// <summary>
        /// Records the caret of the sending channel box into ChannelBoxPosition, the point where
        /// Update inserts into ChannelInput while panelTest is visible.
        /// </summary>
        private void textBoxC01_Validating(Object sender, System.ComponentModel.CancelEventArgs e) {
            ChannelBoxPosition = 0;
            ChannelBoxPosition = ((TextBox)sender).SelectionStart;
        }

        /// <summary>
        /// Evaluates the typed formula in two passes. The first validates and expands it, tokenizes
        /// it and reduces the tokens with CalculateWithChExp into the equation string kept in
        /// Final. The second tokenizes Final again, with FormFormulaList's last argument true, and
        /// computes a float with Calculate. Each failed check shows a LangCVT message and returns
        /// with finalResultBox left empty.
        /// </summary>
        private void btnCal_Click(Object sender, EventArgs e) {
            finalResultBox.Text = "";
            // Numbers are read and written with the keypad's dot, whatever the Windows locale:
            // the formula text goes through float.ToString and back, and Final is stored.
            System.Globalization.CultureInfo savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            try {
                // str is a working copy; the expansions below never change formulaBox.Text.
                String str = formulaBox.Text;
                int i = 0;
                int hasBracket = 0;
                int hasFunction = 0;
                int position = 0;
                String convertedNum;
                int convertedNumA;
                String functionNum;
                int functionNumA;
                // Nothing to evaluate. This return and the two bracket-count returns skip the
                // ResultStartPosition reset at the end, but finally still restores the culture.
                if (str.Length == 0) {
                    return;
                }
                // An '=' is accepted only when the formula starts with 'C', as in a "C05=..."
                // target assignment; any other formula containing '=' is rejected.
                int pos = str.IndexOf('=');
                if (pos != -1 && str[0] != 'C') {
                    MessageBox.Show(MainForm.LangCVT[21]);
                    ResultStartPosition = 0;
                    return;
                }

                String chanPart = "";
                // A target prefix is recognised purely by position: an '=' at index 3 splits
                // "C05=C01*2" into chanPart "C05" and str "C01*2". Only the right-hand side is
                // validated and evaluated.
                if (str.Length > 3 && str[3] == '=') {
                    chanPart = str.Substring(0, 3);
                    str = str.Substring(4);
                }

                // Every C must be followed by exactly two digits naming channel 01–18. Every F
                // must be followed by exactly one digit, and F1–F6 are replaced in place by their
                // function formulas.
                for (i = 0; i < str.Length; i++) {
                    if (str[i] == 'C') {
                        if (i == str.Length - 1) {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                        // Counts the run of digits right after 'C'. "C5+" counts 1 and "C123"
                        // counts 3, so both are rejected; "C07" counts 2.
                        hasBracket = 0;
                        position = i + 1;
                        for (; position < str.Length; position++) {
                            if (Char.IsDigit(str[position])) {
                                hasBracket++;
                            }
                            if (!Char.IsDigit(str[position])) {
                                break;
                            }
                        }
                        if (hasBracket != 2) {
                            MessageBox.Show(MainForm.LangCVT[23]);
                            ResultStartPosition = 0;
                            return;
                        }
                        convertedNum = str.Substring(i + 1, 2);
                        convertedNumA = System.Convert.ToInt16(convertedNum);
                        // Two digits give 0–99 and only 1–18 are channels, so "C19" and "C00" are
                        // rejected here.
                        if (convertedNumA > 18 || convertedNumA == 0) {
                            MessageBox.Show(MainForm.LangCVT[23]);
                            ResultStartPosition = 0;
                            return;
                        }
                    }
                    if (str[i] == 'F') {
                        if (i == str.Length - 1) {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                        hasFunction = 0;
                        position = i + 1;
                        for (; position < str.Length; position++) {
                            if (Char.IsDigit(str[position])) {
                                hasFunction++;
                            }
                            if (!Char.IsDigit(str[position])) {
                                break;
                            }
                        }
                        // The F digit run must be exactly one long: "F" at a non-final position
                        // with no digit, or "F12", fails.
                        if (hasFunction != 1) {
                            MessageBox.Show(MainForm.LangCVT[24]);
                            ResultStartPosition = 0;
                            return;
                        }
                        functionNum = str.Substring(i + 1, 1);
                        functionNumA = System.Convert.ToInt16(functionNum);
                        // Function digits above 6 are rejected.
                        if (functionNumA > 6) {
                            MessageBox.Show(MainForm.LangCVT[24]);
                            ResultStartPosition = 0;
                            return;
                        }
                        // Fn maps to F(n-1)Text, so F1 uses F0Text.formula. The two characters
                        // "Fn" are replaced by the bracketed formula: "F1*2" with F0Text.formula
                        // "X+1" becomes "(X+1)*2". i is then moved beyond the inserted text, so
                        // this loop does not scan the function formula's own characters.
                        switch (functionNumA) {
                            case 1:
                                str = str.Substring(0, i) + "(" + F0Text.formula + ")" + str.Substring(i + 2);
                                i = i + F0Text.formula.Length + 2;
                                continue;
                            case 2:
                                str = str.Substring(0, i) + "(" + F1Text.formula + ")" + str.Substring(i + 2);
                                i = i + F1Text.formula.Length + 2;
                                continue;
                            case 3:
                                str = str.Substring(0, i) + "(" + F2Text.formula + ")" + str.Substring(i + 2);
                                i = i + F2Text.formula.Length + 2;
                                continue;
                            case 4:
                                str = str.Substring(0, i) + "(" + F3Text.formula + ")" + str.Substring(i + 2);
                                i = i + F3Text.formula.Length + 2;
                                continue;
                            case 5:
                                str = str.Substring(0, i) + "(" + F4Text.formula + ")" + str.Substring(i + 2);
                                i = i + F4Text.formula.Length + 2;
                                continue;
                            case 6:
                                str = str.Substring(0, i) + "(" + F5Text.formula + ")" + str.Substring(i + 2);
                                i = i + F5Text.formula.Length + 2;
                                continue;
                        }
                    }
                }
                // Replaces variable letters with their box values, while channel names stay as
                // "Cnn". An empty box makes it show a message and empty str, which ends the run
                // here.
                SubstituteVariables(ref str);
                if (str == "") {
                    ResultStartPosition = 0;
                    return;
                }
                i = 0;
                // Only the counts are compared, not their order, so ")(" passes here and is left
                // to the token checks below. LangCVT[25] reports more closing than opening
                // brackets, and [26] reports the reverse.
                int hasOpenBracket = 0;
                int hasCloseBracket = 0;
                for (i = 0; i < str.Length; i++) {
                    if (str[i] == '(') {
                        hasOpenBracket++;
                    }
                    if (str[i] == ')') {
                        hasCloseBracket++;
                    }
                }
                if (hasOpenBracket < hasCloseBracket) {
                    MessageBox.Show(MainForm.LangCVT[25]);
                    return;
                }
                if (hasCloseBracket < hasOpenBracket) {
                    MessageBox.Show(MainForm.LangCVT[26]);
                    return;
                }

                // FormFormulaList fills formulaList with tokens; false as last argument marks this
                // first, symbolic pass. A false return ends the run.
                ArrayList formulaList = new ArrayList();
                bool flag = FormFormulaList(str, formulaList, false);
                if (flag == false) {
                    ResultStartPosition = 0;
                    return;
                }
                // Token kinds are told apart by comparing full type-name strings. A formula may
                // not end in a binary or unary operator, e.g. "C01*".
                if (formulaList[formulaList.Count - 1].GetType().ToString() == "ChannelCalc.BinaryOperator" ||
                     formulaList[formulaList.Count - 1].GetType().ToString() == "ChannelCalc.UniaryOperator") {
                    MessageBox.Show(MainForm.LangCVT[22]);
                    ResultStartPosition = 0;
                    return;
                }

                // Checks each adjacent pair of tokens i and i+1. The last token was checked above,
                // so the loop stops one short of the end.
                for (i = 0; i < formulaList.Count - 1; i++) {
                    // After a number, only a binary operator or a bracket of either kind may
                    // follow; a channel, unary operator or second number directly after a number
                    // is rejected.
                    if (formulaList[i].GetType().ToString() == "System.Single") {
                        if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.BinaryOperator" ||
                            formulaList[i + 1].GetType().ToString() == "ChannelCalc.BracketOperator") {
                            continue;
                        }
                        MessageBox.Show(MainForm.LangCVT[22]);
                        ResultStartPosition = 0;
                        return;
                    } else if (formulaList[i].GetType().ToString() == "ChannelCalc.BinaryOperator") {
                        if (i == 0 && !((BinaryOperator)formulaList[i]).Oper.Equals("-")) {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                        if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.BinaryOperator") {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                        continue;
                    } else if (formulaList[i].GetType().ToString() == "ChannelCalc.UniaryOperator") {
                        if (formulaList[i + 1].GetType().ToString() != "System.Single" &&
                            formulaList[i + 1].GetType().ToString() != "ChannelCalc.BracketOperator") {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                    } else if (formulaList[i].GetType().ToString() == "ChannelCalc.BracketOperator") {
                        // After '(' there may be neither ')' (an empty pair) nor any binary
                        // operator except '-', so "(-2)" passes while "(*2)" fails.
                        if (((BracketOperator)formulaList[i]).IsOpenBracket()) {
                            if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.BracketOperator" && ((BracketOperator)formulaList[i + 1]).IsCloseBracket()) {
                                MessageBox.Show(MainForm.LangCVT[22]);
                                ResultStartPosition = 0;
                                return;
                            }
                            if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.BinaryOperator" && ((BinaryOperator)formulaList[i + 1]).Oper != "-") {
                                MessageBox.Show(MainForm.LangCVT[22]);
                                ResultStartPosition = 0;
                                return;
                            }
                            continue;
                        } else if (((BracketOperator)formulaList[i]).IsCloseBracket()) {
                            if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.UniaryOperator") {
                                MessageBox.Show(MainForm.LangCVT[22]);
                                ResultStartPosition = 0;
                                return;
                            }
                            if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.ChannelOperator") {
                                MessageBox.Show(MainForm.LangCVT[22]);
                                ResultStartPosition = 0;
                                return;
                            }
                            if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.BracketOperator" && ((BracketOperator)formulaList[i + 1]).IsOpenBracket()) {
                                MessageBox.Show(MainForm.LangCVT[22]);
                                ResultStartPosition = 0;
                                return;
                            }
                        }
                    } else if (formulaList[i].GetType().ToString() == "ChannelCalc.ChannelOperator") {
                        if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.ChannelOperator") {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                        if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.UniaryOperator") {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                        if (formulaList[i + 1].GetType().ToString() == "ChannelCalc.BracketOperator" && ((BracketOperator)formulaList[i + 1]).IsOpenBracket()) {
                            MessageBox.Show(MainForm.LangCVT[22]);
                            ResultStartPosition = 0;
                            return;
                        }
                    }
                }

                // The list goes through ProcessBracketsWithNoChannel, then
                // ProcessUniaryWithNoChannel, then CalculateWithChExp, which consumes it; the
                // string form of that result becomes Final.
                ProcessBracketsWithNoChannel(formulaList);
                ProcessUniaryWithNoChannel(formulaList);
                Final = CalculateWithChExp(formulaList).ToString();

                // Without a target channel, the field result is synced with the formula box so
                // that later keypad input through Update edits what was calculated. With a target,
                // the "Cnn=" prefix is put back in front of Final.
                if (chanPart == "") {
                    result = formulaBox.Text;
                } else {
                    Final = chanPart + "=" + Final;
                }

                // In the second pass, Final's prefix is split off the same way, and the rest is
                // tokenized with the flag true and computed to a single float by Calculate.
                string finalStr = Final.ToString();
                chanPart = "";
                if (finalStr.Length > 3 && finalStr[3] == '=') {
                    chanPart = finalStr.Substring(0, 3);
                    finalStr = finalStr.Substring(4);
                }
                ArrayList originalFormulaList = new ArrayList();
                flag = FormFormulaList(finalStr, originalFormulaList, true);
                if (flag == false) {
                    ResultStartPosition = 0;
                    return;
                }
                float finalCalculation = Calculate(originalFormulaList);
                // float.ToString runs under the invariant culture set above, so the shown value
                // uses a dot.
                finalResultBox.Text = finalCalculation.ToString();

                // The computed value is also written into the box of the target channel: "C03=..."
                // fills textBoxC03. A prefix that matches none of these names writes nowhere.
                if (chanPart == "C01") {
                    textBoxC01.Text = finalCalculation.ToString();
                }
                if (chanPart == "C02") {
                    textBoxC02.Text = finalCalculation.ToString();
                }
                if (chanPart == "C03") {
                    textBoxC03.Text = finalCalculation.ToString();
                }
                if (chanPart == "C04") {
                    textBoxC04.Text = finalCalculation.ToString();
                }
                if (chanPart == "C05") {
                    textBoxC05.Text = finalCalculation.ToString();
                }
                if (chanPart == "C06") {
                    textBoxC06.Text = finalCalculation.ToString();
                }
                if (chanPart == "C07") {
                    textBoxC07.Text = finalCalculation.ToString();
                }
                if (chanPart == "C08") {
                    textBoxC08.Text = finalCalculation.ToString();
                }
                if (chanPart == "C09") {
                    textBoxC09.Text = finalCalculation.ToString();
                }
                if (chanPart == "C10") {
                    textBoxC10.Text = finalCalculation.ToString();
                }
                if (chanPart == "C11") {
                    textBoxC11.Text = finalCalculation.ToString();
                }
                if (chanPart == "C12") {
                    textBoxC12.Text = finalCalculation.ToString();
                }
                if (chanPart == "C13") {
                    textBoxC13.Text = finalCalculation.ToString();
                }
                if (chanPart == "C14") {
                    textBoxC14.Text = finalCalculation.ToString();
                }
                if (chanPart == "C15") {
                    textBoxC15.Text = finalCalculation.ToString();
                }
                if (chanPart == "C16") {
                    textBoxC16.Text = finalCalculation.ToString();
                }
                if (chanPart == "C17") {
                    textBoxC17.Text = finalCalculation.ToString();
                }
                if (chanPart == "C18") {
                    textBoxC18.Text = finalCalculation.ToString();
                }

                finalStr = chanPart + "=" + finalCalculation.ToString();
                // Marks the formula as calculated, so btnExit_Click saves without asking; any
                // later Update clears the flag again.
                Tested = true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                // Restores the caller's culture on every exit path, including the early returns
                // inside try and a caught exception.
                System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
            }
            // Reached only after success or a caught exception; the early returns that need it
            // reset ResultStartPosition themselves.
            ResultStartPosition = 0;
        }

        /// <summary>
        /// Moves one bracketed group out of input into output. It starts as if one '(' is already
        /// open, so startPosition should index the first token inside the group. Tokens are removed
        /// at that same index until the matching ')' brings the counter to zero. Nested brackets
        /// are copied with their contents, and the final ')' is removed but not copied. Returns
        /// true if a channel token appeared at any depth.
        /// </summary>
        private bool CreateNewListForBracket(ArrayList input, ArrayList output, int startPosition) {
            int bracketCounter = 1;
            Object formula = null;
            bool isChannelExp = false;

            // Example: input [(, C01, +, 2, ), *, 3] with startPosition 1 leaves input [(, *, 3]
            // and output [C01, +, 2], and returns true. If input ends before the matching ')', the
            // ArrayList indexer throws ArgumentOutOfRangeException.
            while (bracketCounter > 0) {
                formula = input[startPosition];
                input.RemoveAt(startPosition);
                if (formula.GetType().ToString() == "ChannelCalc.BracketOperator") {
                    if (((BracketOperator)formula).IsOpenBracket()) {
                        bracketCounter++;
                    } else {
                        bracketCounter--;
                    }
                }
                if (formula.GetType().ToString() == "ChannelCalc.ChannelOperator") {
                    isChannelExp = true;
                }
                if (bracketCounter > 0) {
                    output.Add(formula);
                }
            }
            return isChannelExp;
        }

        /// <summary>
        /// Builds the text of an expression whose left part, chanOrBrackets, is already rendered as
        /// text. input must start with the binary operator joining that part to the rest. The
        /// operator is removed, what follows is reduced as far as the helpers allow, and the text
        /// is appended. input is consumed, and the string is returned as Object.
        /// </summary>
        private Object FirstPartIsChannelOrBrackets(String chanOrBrackets, ArrayList input) {
            BinaryOperator headOper = (BinaryOperator)input[0];
            input.RemoveAt(0);

            if (input[0].GetType().ToString() == "System.Single") {
                float subHead = (float)input[0];
                // A lone number is appended with its sign folded into the operator. With left part
                // "C01": '-' and 3 give "C01-3", '+' and -3 give "C01-3", '-' and -3 give "C01+3",
                // and '*' with -3 gives "C01*(-3)". Numbers are formatted in the current culture,
                // which btnCal_Click sets to invariant.
                if (input.Count == 1) {
                    if (subHead >= 0) {
                        return chanOrBrackets + headOper.Oper + subHead;
                    } else if (headOper.Oper.Equals("+")) {
                        return chanOrBrackets + subHead;
                    } else if (headOper.Oper.Equals("-")) {
                        return chanOrBrackets + "+" + (-subHead);
                    } else {
                        return chanOrBrackets + headOper.Oper + "(" + subHead + ")";
                    }
                } else {
                    // With a low-priority operator, the rest is reduced by CalculateWithChExp and
                    // appended after '+'. A result text that starts with '-' supplies its own sign
                    // instead.
                    if (headOper.IsLowPriority()) {
                        if (headOper.Oper.Equals("+")) {
                            String tempResult = CalculateWithChExp(input).ToString();
                            if (tempResult[0] == '-') {
                                return chanOrBrackets + tempResult;
                            } else {
                                return chanOrBrackets + headOper.Oper + tempResult;
                            }
                        } else {
                            // A leading '-' is pushed into the number: the operator becomes '+'
                            // and subHead is negated. For C01-5+2, the list reduced is then [-5,
                            // +, 2] rather than [5, +, 2], so the subtraction applies to 5 only.
                            headOper.Oper = "+";
                            input.RemoveAt(0);
                            input.Insert(0, (-subHead));
                            String tempResult = CalculateWithChExp(input).ToString();
                            if (tempResult[0] == '-') {
                                return chanOrBrackets + tempResult;
                            } else {
                                return chanOrBrackets + headOper.Oper + tempResult;
                            }
                        }
                    } else {
                        // For '*', the value CalculateToNextLowPriorityOrBracket returns from the
                        // front of input is appended, bracketed when negative so that "C01*(-6)"
                        // does not put two operators side by side. If input still holds tokens,
                        // the method recurses with the longer text as the new left part.
                        if (headOper.Oper.Equals("*")) {
                            float nextResult = CalculateToNextLowPriorityOrBracket(input);
                            String stringConverter = nextResult.ToString();
                            if (nextResult < 0) {
                                stringConverter = "(" + stringConverter + ")";
                            }
                            if (input.Count == 0) {
                                return chanOrBrackets + headOper.Oper + stringConverter;
                            } else {
                                return FirstPartIsChannelOrBrackets(chanOrBrackets + headOper.Oper + stringConverter, input);
                            }
                        } else {
                            // Any other high-priority operator is treated as division: subHead is
                            // replaced by its reciprocal and '*' is emitted. "C01/4*2" becomes C01
                            // times the value computed from [0.25, *, 2]. A zero subHead gives
                            // float infinity rather than an exception, because 1.0 makes the
                            // division a double division.
                            input.RemoveAt(0);
                            input.Insert(0, (float)(1.0 / subHead));
                            float nextResult = CalculateToNextLowPriorityOrBracket(input);
                            String stringConverter = nextResult.ToString();
                            if (nextResult < 0) {
                                stringConverter = "(" + stringConverter + ")";
                            }
                            if (input.Count == 0) {
                                return chanOrBrackets + "*" + stringConverter;
                            } else {
                                return FirstPartIsChannelOrBrackets(chanOrBrackets + "*" + stringConverter, input);
                            }
                        }
                    }
                }
            } else if (input[0].GetType().ToString() == "ChannelCalc.BracketOperator") {
                // A bracket after the operator: the whole remaining input is reduced by
                // CalculateWithChExp, and its string form is appended.
                return chanOrBrackets + headOper.Oper + CalculateWithChExp(input);
            } else if (input[0].GetType().ToString() == "ChannelCalc.UniaryOperator") {
                // A unary operator: its symbol is emitted, and the rest is reduced and appended
                // after it.
                UniaryOperator uniOper = (UniaryOperator)input[0];
                input.RemoveAt(0);
                return chanOrBrackets + headOper.Oper + uniOper.Oper + CalculateWithChExp(input);
            } else {
                // Otherwise the next token is treated as a channel. A lone channel is appended by
                // name, and anything longer is reduced by CalculateWithChExp.
                if (input.Count == 1) {
                    return chanOrBrackets + headOper.Oper + ((ChannelOperator)input[0]).Oper;
                } else {
                    return chanOrBrackets + headOper.Oper + CalculateWithChExp(input);
                }
            }
        }

        /// <summary>
        /// Decides whether the formula is kept on the channel at ChanIndex. A tested formula is
        /// saved directly. An untested one is saved directly only when the typed text matches the
        /// stored SourceEquation and Final matches the stored Equation. Otherwise, and whenever
        /// formulaBox is empty, the user is asked about discarding: No saves, and Yes clears the
        /// stored Equation.
        /// </summary>
        private void btnExit_Click(Object sender, EventArgs e) {
            bool flag = false;
            bool save = false;
            try {
                if (formulaBox.Text != "") {
                    if (Tested == false) {
                        if (formulaBox.Text != MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceEquation) {
                            flag = true;
                        }
                        // Final is compared after ToString against the Equation written by an
                        // earlier save.
                        if (Final.ToString() != MainForm.DataChart.Channels.Channel[ChanIndex].Point.Equation) {
                            flag = true;
                        }
                        if (flag == true) {
                            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                            String warning = "Warning";
                            DialogResult result = MessageBox.Show("Formula must be calculated in Test menu. Discard the formula?", warning, buttons, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.No) {
                                save = true;
                            } else {
                                save = false;
                            }
                        } else {
                            save = true;
                        }
                    } else {
                        save = true;
                    }
                } else {
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    String warning = "Warning";
                    DialogResult result = MessageBox.Show("Formula must be calculated in Test menu. Discard the formula?", warning, buttons, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.No) {
                        save = true;
                    } else {
                        save = false;
                    }
                }
                if (save == true) {
                    // The point's F1–F6 are filled from F0Text–F5Text, shifted by one, the same
                    // mapping btnCal_Click uses when expanding Fn. Type is cleared on every save.
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.Equation = Final.ToString();
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.Type = "";
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceEquation = formulaBox.Text;
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.F1 = F0Text.formula;
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.F2 = F1Text.formula;
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.F3 = F2Text.formula;
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.F4 = F3Text.formula;
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.F5 = F4Text.formula;
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.F6 = F5Text.formula;
                } else {
                    // On discard only Equation is cleared; SourceEquation, Type and F1–F6 keep
                    // their stored values.
                    MainForm.DataChart.Channels.Channel[ChanIndex].Point.Equation = "";
                }
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Saves the same fields as btnExit_Click's save path, but always, without looking at
        /// Tested. Final is stored as last computed even if formulaBox has changed since.
        /// </summary>
        private void btnAccept_Click(Object sender, EventArgs e) {
            try {
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.Equation = Final.ToString();
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.Type = "";
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceEquation = formulaBox.Text;
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.F1 = F0Text.formula;
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.F2 = F1Text.formula;
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.F3 = F2Text.formula;
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.F4 = F3Text.formula;
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.F5 = F4Text.formula;
                MainForm.DataChart.Channels.Channel[ChanIndex].Point.F6 = F5Text.formula;
            } catch (Exception ee) {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Inserts keypad text into one target chosen by mode: the main formula held in the field
        /// result, the focused variable box, the function formula being edited, or the test panel's
        /// channel box. Each target has its own caret field, which advances by data.Length so
        /// consecutive keys land in order.
        /// </summary>
        public void Update(String data) {
            try {
                if (panelTest.Visible == false) {
                    if (FuntionLabel == null) {
                        if (checkBoxFormula.Checked == false) {
                            // A formula that is just "0" is replaced by the key, except that "."
                            // and "^" extend it: "0" + "5" gives "5", and "0" + "." gives "0.".
                            // The caret field moves to the end, but the box selection is not set
                            // in this branch.
                            if (result == "0") {
                                if (data[0] == '.' || data[0] == '^') {
                                    result += data;
                                } else {
                                    result = data;
                                }
                                formulaBox.Text = result;
                                ResultStartPosition = result.Length;
                            } else {
                                // Inserts at the caret when it lies inside the text, otherwise
                                // appends. Example: result "C01+2", ResultStartPosition 3 and data
                                // "K" give "C01K+2" with the caret at 4.
                                if (ResultStartPosition < result.Length) {
                                    result = result.Substring(0, ResultStartPosition) + data + result.Substring(ResultStartPosition);
                                    ResultStartPosition = ResultStartPosition + data.Length;
                                } else {
                                    result = result + data;
                                    ResultStartPosition = result.Length;
                                }
                                formulaBox.Text = result;
                                formulaBox.Select(ResultStartPosition, 0);
                                formulaBox.ScrollToCaret();
                                formulaBox.Focus();
                            }
                        } else {
                            if (FocusedTextBox != null) {
                                String focusedTxt = FocusedTextBox.Text;
                                // Variable boxes take plain numbers. A "." is refused in an empty
                                // box or in one that already has a dot, and a lone "0" is replaced
                                // by any key other than ".".
                                if (data == ".") {
                                    if (focusedTxt.Length == 0) {
                                        return;
                                    } else {
                                        for (int i = focusedTxt.Length - 1; i >= 0; i--) {
                                            if (focusedTxt[i] == '.') {
                                                return;
                                            }
                                        }
                                    }
                                }
                                if (focusedTxt.Length == 1 && focusedTxt == "0" && data != ".") {
                                    focusedTxt = "";
                                }
                                if (VariableStartPosition < focusedTxt.Length) {
                                    focusedTxt = focusedTxt.Substring(0, VariableStartPosition) + data + focusedTxt.Substring(VariableStartPosition);
                                    VariableStartPosition = VariableStartPosition + data.Length;
                                } else {
                                    focusedTxt = focusedTxt + data;
                                    VariableStartPosition = focusedTxt.Length;
                                }
                                FocusedTextBox.Text = focusedTxt;
                                FocusedTextBox.Select(VariableStartPosition, 0);
                                FocusedTextBox.ScrollToCaret();
                                FocusedTextBox.Focus();
                            }
                        }
                    } else {
                        // Function-edit mode writes straight into formulaBox.Text at
                        // FunctionStartPosition and does not go through result.
                        if (FunctionStartPosition == formulaBox.Text.Length) {
                            formulaBox.Text += data;
                            FunctionStartPosition = formulaBox.Text.Length;
                        } else {
                            formulaBox.Text = formulaBox.Text.Substring(0, FunctionStartPosition) + data + formulaBox.Text.Substring(FunctionStartPosition);
                            FunctionStartPosition += data.Length;
                        }
                        formulaBox.Select(FunctionStartPosition, 0);
                        formulaBox.ScrollToCaret();
                        formulaBox.Focus();
                    }
                } else {
                    // In the test panel, the number rules of the variable boxes apply to
                    // ChannelInput, which is shown in ChannelTextBox; nothing happens until a
                    // channel box is set.
                    if (ChannelTextBox != null) {
                        if (data == ".") {
                            if (ChannelInput.Length == 0) {
                                return;
                            } else {
                                for (int i = ChannelInput.Length - 1; i >= 0; i--) {
                                    if (ChannelInput[i] == '.') {
                                        return;
                                    }
                                }
                            }
                        }
                        if (ChannelInput.Length == 1 && ChannelInput == "0" && data != ".") {
                            ChannelInput = "";
                        }
                        if (ChannelBoxPosition < ChannelInput.Length) {
                            ChannelInput = ChannelInput.Substring(0, ChannelBoxPosition) + data + ChannelInput.Substring(ChannelBoxPosition);
                            ChannelBoxPosition = ChannelBoxPosition + data.Length;
                        } else {
                            ChannelInput = ChannelInput + data;
                            ChannelBoxPosition = ChannelInput.Length;
                        }
                        ChannelTextBox.Text = ChannelInput;
                        ChannelTextBox.Select(ChannelBoxPosition, 0);
                        ChannelTextBox.ScrollToCaret();
                        ChannelTextBox.Focus();
                    }
                }
                // Reached after every completed edit; refused dots return earlier. An exception
                // above is swallowed by the empty catch and leaves Tested unchanged.
                Tested = false;
            } catch {
            }
        }

        /// <summary>
        /// Rewrites typedIn in place, replacing each of X, Y, Z, I, J and K with the current text
        /// of its box. Channel references Cnn stay unchanged; each is only checked for a non-empty
        /// box and skipped. An empty box makes it show the matching LangCVT message and set typedIn
        /// to "", which is how btnCal_Click detects the failure. It relies on btnCal_Click having
        /// checked that every C is followed by two digits.
        /// </summary>
        public void SubstituteVariables(ref String typedIn) {
            int i = 0;
            String result = "";
            String str = "";
            int resultA = 0;

            for (i = 0; i < typedIn.Length; i++) {
                if (typedIn[i] == 'C') {
                    str = typedIn.Substring(i + 1, 2);
                    // A number outside 1–18 matches no branch and leaves result empty, so it is
                    // reported like an empty channel box.
                    resultA = System.Convert.ToInt16(str);

                    if (resultA == 1) {
                        result = textBoxC01.Text;
                    } else if (resultA == 2) {
                        result = textBoxC02.Text;
                    } else if (resultA == 3) {
                        result = textBoxC03.Text;
                    } else if (resultA == 4) {
                        result = textBoxC04.Text;
                    } else if (resultA == 5) {
                        result = textBoxC05.Text;
                    } else if (resultA == 6) {
                        result = textBoxC06.Text;
                    } else if (resultA == 7) {
                        result = textBoxC07.Text;
                    } else if (resultA == 8) {
                        result = textBoxC08.Text;
                    } else if (resultA == 9) {
                        result = textBoxC09.Text;
                    } else if (resultA == 10) {
                        result = textBoxC10.Text;
                    } else if (resultA == 11) {
                        result = textBoxC11.Text;
                    } else if (resultA == 12) {
                        result = textBoxC12.Text;
                    } else if (resultA == 13) {
                        result = textBoxC13.Text;
                    } else if (resultA == 14) {
                        result = textBoxC14.Text;
                    } else if (resultA == 15) {
                        result = textBoxC15.Text;
                    } else if (resultA == 16) {
                        result = textBoxC16.Text;
                    } else if (resultA == 17) {
                        result = textBoxC17.Text;
                    } else if (resultA == 18) {
                        result = textBoxC18.Text;
                    }

                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[27]);
                        // Only in the channel case is the field this.result also refreshed from
                        // the formula box. The local result shadows it.
                        this.result = formulaBox.Text;
                        typedIn = "";
                        return;
                    }

                    str = "";
                    resultA = 0;
                    result = "";
                    // Skips the two digits. The letter tests below then look at the second digit,
                    // which matches none of them.
                    i += 2;
                }

                // The value is spliced in as raw text: an X box holding "2.5" turns "X*2" into
                // "2.5*2". i moves to the last inserted character, so the loop resumes after the
                // value without scanning the rest of it for letters.
                if (typedIn[i] == 'X') {
                    result = textBoxX.Text;
                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[28]);
                        typedIn = "";
                        return;
                    }
                    typedIn = typedIn.Substring(0, i) + result + typedIn.Substring(i + 1);
                    i += result.Length - 1;
                    result = "";
                }
                // Y, Z, I, J and K follow the same pattern, each with its own box and its own
                // LangCVT message.
                if (typedIn[i] == 'Y') {
                    result = textBoxY.Text;
                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[29]);
                        typedIn = "";
                        return;
                    }
                    typedIn = typedIn.Substring(0, i) + result + typedIn.Substring(i + 1);
                    i += result.Length - 1;
                    result = "";
                }
                if (typedIn[i] == 'Z') {
                    result = textBoxZ.Text;
                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[30]);
                        typedIn = "";
                        return;
                    }
                    typedIn = typedIn.Substring(0, i) + result + typedIn.Substring(i + 1);
                    i += result.Length - 1;
                    result = "";
                }
                if (typedIn[i] == 'I') {
                    result = textBoxI.Text;
                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[31]);
                        typedIn = "";
                        return;
                    }
                    typedIn = typedIn.Substring(0, i) + result + typedIn.Substring(i + 1);
                    i += result.Length - 1;
                    result = "";
                }
                if (typedIn[i] == 'J') {
                    result = textBoxJ.Text;
                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[32]);
                        typedIn = "";
                        return;
                    }
                    typedIn = typedIn.Substring(0, i) + result + typedIn.Substring(i + 1);
                    i += result.Length - 1;
                    result = "";
                }
                if (typedIn[i] == 'K') {
                    result = textBoxK.Text;
                    if (result == "") {
                        MessageBox.Show(MainForm.LangCVT[33]);
                        typedIn = "";
                        return;
                    }
                    typedIn = typedIn.Substring(0, i) + result + typedIn.Substring(i + 1);
                    i += result.Length - 1;
                    result = "";
                }
            }
        }
    }
}
