/*
 * Turns a typed formula or condition into a value: the text is checked, the letter variables X, Y,
 * Z, I, J and K are replaced by their text boxes' contents, and FormFormulaList cuts the text into
 * an ArrayList of floats and operator objects. The Process methods then collapse bracket groups
 * and unary operators inside that list, evaluateExpressionExp folds numeric parts while keeping
 * channel references as text, and evaluateExpression reduces a condition list to a single bool.
 * Each of these methods consumes or rewrites the ArrayList it is given, often recursing on what
 * remains. Bad input is reported by throwing Exception, mostly with texts from
 * Navigator6000.MainForm.LangCVT. GetSimplifiedString runs the whole path for one formula, calling
 * SubstituteVariables before FormFormulaList because the tokenizer has no branch for the variable
 * letters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ConditionalChanCalc
{
    public partial class ConditionalChanCalcForm : UserControl
    {
        #region Public Methods 


        /// <summary>
        /// Walks typedIn once, checking channel references and splicing in variable values. A 'C'
        /// must be followed by two characters that Convert.ToInt16 accepts, and the matching
        /// channel box must hold text, but the 'Cnn' token itself is left in the string. X, Y, Z,
        /// I, J and K are replaced by their boxes' text. On every failure typedIn is set to ""
        /// before the throw, and because it is passed by ref the caller's string is emptied too.
        /// </summary>
        public void SubstituteVariables(ref string typedIn)
        {
            int i = 0;
            string varValue = "";
            string varChanNumber = "";
            int varNumber=0;

            // typedIn grows as values are spliced in, so Length is re-read on every pass, and i is
            // moved past each inserted value so scanning resumes after it.
            for (i = 0; i < typedIn.Length; i++)
            {
                if (typedIn[i] == 'C')	// symbol C denotes a channel
                {
                    // Exactly two characters are read, so "C05" gives "05" and channel 5.
                    // Substring throws if fewer than two characters follow the C.
                    varChanNumber = typedIn.Substring(i + 1, 2);
                    varNumber = Convert.ToInt16(varChanNumber);
                    if (varNumber == 1)
                        varValue = this.textBoxC01.Text;
                    else if (varNumber == 2)
                        varValue = this.textBoxC02.Text;
                    else if (varNumber == 3)
                        varValue = this.textBoxC03.Text;
                    else if (varNumber == 4)
                        varValue = this.textBoxC04.Text;
                    else if (varNumber == 5)
                        varValue = this.textBoxC05.Text;
                    else if (varNumber == 6)
                        varValue = this.textBoxC06.Text;
                    else if (varNumber == 7)
                        varValue = this.textBoxC07.Text;
                    else if (varNumber == 8)
                        varValue = this.textBoxC08.Text;
                    else if (varNumber == 9)
                        varValue = this.textBoxC09.Text;
                    else if (varNumber == 10)
                        varValue = this.textBoxC10.Text;
                    else if (varNumber == 11)
                        varValue = this.textBoxC11.Text;
                    else if (varNumber == 12)
                        varValue = this.textBoxC12.Text;
                    else if (varNumber == 13)
                        varValue = this.textBoxC13.Text;
                    else if (varNumber == 14)
                        varValue = this.textBoxC14.Text;
                    else if (varNumber == 15)
                        varValue = this.textBoxC15.Text;
                    else if (varNumber == 16)
                        varValue = this.textBoxC16.Text;
                    else if (varNumber == 17)
                        varValue = this.textBoxC17.Text;
                    else if (varNumber == 18)
                        varValue = this.textBoxC18.Text;

                    // Numbers outside 1 to 18 match none of the branches above and leave varValue
                    // empty. This range test comes first, so they report LangCVT[23] rather than
                    // the empty-value message.
                    if (varNumber <= 0 || varNumber > 18)
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[23]));
                    }

                    // An empty box for a referenced channel is rejected here, although that box's
                    // text is never inserted into typedIn.
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[27]));
                    }

                    varChanNumber = "";
                    varNumber = 0;
                    varValue = "";

                    // Skipping two characters leaves i on the second digit. The letter tests below
                    // then see a digit and do nothing, and the loop's i++ moves on past the
                    // channel token.
                    i = i + 2;
                }
                // The box text is spliced in verbatim in place of the letter, so a value such as
                // "-3" or "(1+2)" becomes part of the formula and is tokenized later as if it had
                // been typed.
                if (typedIn[i] == 'X')
                {
                    varValue = this.textBoxX.Text;
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[28]));
                    }
                    typedIn = typedIn.Substring(0, i) + varValue + typedIn.Substring(i + 1);
                    // Moves i to the last inserted character so the loop's i++ resumes just after
                    // the value. Example: "X+1" with X = "2.5" becomes "2.5+1", i goes from 0 to 2
                    // (the '5'), and the next pass reads '+' at index 3.
                    i = i + varValue.Length - 1;
                    varValue = "";
                }
                // Y, Z, I, J and K repeat the X replacement, each with its own text box and its
                // own LangCVT message.
                if (typedIn[i] == 'Y')
                {
                    varValue = this.textBoxY.Text;
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[29]));
                    }
                    typedIn = typedIn.Substring(0, i) + varValue + typedIn.Substring(i + 1);
                    i = i + varValue.Length - 1;
                    varValue = "";
                }
                if (typedIn[i] == 'Z')
                {
                    varValue = this.textBoxZ.Text;
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[30]));
                    }
                    typedIn = typedIn.Substring(0, i) + varValue + typedIn.Substring(i + 1);
                    i = i + varValue.Length - 1;
                    varValue = "";
                }
                if (typedIn[i] == 'I')
                {
                    varValue = this.textBoxI.Text;
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[31]));
                    }
                    typedIn = typedIn.Substring(0, i) + varValue + typedIn.Substring(i + 1);
                    i = i + varValue.Length - 1;
                    varValue = "";
                }
                if (typedIn[i] == 'J')
                {
                    varValue = this.textBoxJ.Text;
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[32]));
                    }
                    typedIn = typedIn.Substring(0, i) + varValue + typedIn.Substring(i + 1);
                    i = i + varValue.Length - 1;
                    varValue = "";
                }
                if (typedIn[i] == 'K')
                {
                    varValue = this.textBoxK.Text;
                    if (varValue == "")
                    {
                        typedIn = "";
                        throw (new Exception(Navigator6000.MainForm.LangCVT[33]));
                    }
                    typedIn = typedIn.Substring(0, i) + varValue + typedIn.Substring(i + 1);
                    i = i + varValue.Length - 1;
                    varValue = "";
                }

            }


        }

        /// <summary>
        /// Tokenizes typedIn from left to right and appends each token to formulaList. Numbers
        /// become floats; + - * / ^ become BinaryOperator; cos, tan, log, sin and sqrt become
        /// UniaryOperator; each parenthesis becomes a BracketOperator; comparisons become
        /// LogicOperator; &amp; and | become AndOrOperator. A channel becomes either a
        /// ChannelOperator or the channel's float value. Because items are appended, anything
        /// already in formulaList stays in front. Any other character throws LangCVT[22], spaces
        /// included, so variable letters must be substituted first.
        /// </summary>
        public void FormFormulaList(string typedIn,ArrayList formulaList,bool substituteChanVal)
        {
            int i = 0;
            int begin = 0;
            long thestart = 0;
            float num = 0.0f;

            begin = 0;

            // Each branch either advances begin by at least one character or throws, so the loop
            // always ends.
            while (begin < typedIn.Length)
            {

                // A '.' is dropped here only when it starts a token and no digit follows it. The
                // number scan below takes dots into the number, so ".5" and "0.5" are each read as
                // one literal.
                if (typedIn[begin] == '.' && (begin + 1 >= typedIn.Length || !Char.IsDigit(typedIn[begin + 1])))
                {
                    begin++;
                }
                else
                    if (Char.IsDigit(typedIn[begin]) || typedIn[begin] == '.')
                    {
                        thestart = begin;


                        // Digits and dots are both consumed, so the token ends at the first
                        // character that is neither. A run such as "1.2.3" is taken whole, and
                        // float.Parse then throws FormatException.
                        for (i = begin + 1; i < typedIn.Length; i++)
                        {
                            if (!Char.IsDigit(typedIn[i]))
                            {
                                if (typedIn[i] != '.')
                                {
                                    break;
                                }
                            }
                        }
                        // The length i - begin equals i - thestart. Example: for "12.5+3" the scan
                        // stops at i = 4 on '+', "12.5" is parsed and begin jumps to 4.
                        // float.Parse uses the current culture's number format.
                        num = float.Parse(typedIn.Substring((int)thestart, i - begin));
                        formulaList.Add(num);
                        begin = i;
                    }
                    else
                        if (typedIn[begin] == '+' || typedIn[begin] == '-' || typedIn[begin] == '*' || typedIn[begin] == '/' || typedIn[begin] == '^')
                        {

                            // Each of these five symbols becomes a BinaryOperator. A leading '-'
                            // is not read as a sign here; it is left for the later checks and
                            // evaluators.
                            char binaryOper = typedIn[begin];
                            BinaryOperator tempBiOp = new BinaryOperator(Convert.ToString(binaryOper));
                            formulaList.Add(tempBiOp);

                            begin+=1;                        
                        }
                        else
                            if (typedIn[begin] == 'c' || typedIn[begin] == 't' || typedIn[begin] == 'l')
                            {
                                // 3 characters

                                UniaryOperator tempUniOp = new UniaryOperator(typedIn.Substring(begin, 3));
                                // A name starting with c, t or l is always read as exactly three
                                // characters, so "cos" and "tan" pass while "cot" or "ln" throw.
                                // If fewer than three characters remain, Substring throws first.
                                if (tempUniOp.Oper != "cos" && tempUniOp.Oper != "tan" && tempUniOp.Oper != "log")
                                    {
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                                    }

                                formulaList.Add(tempUniOp);
                                begin += 3;
                            }
                            else
                                if (typedIn[begin] == 's')
                                {
                                    // 's' is resolved by its second character: 'i' reads three
                                    // characters for sin, 'q' reads four for sqrt, and anything
                                    // else is rejected.
                                    if (typedIn[begin + 1] == 'i')
                                    {
                                        //3 characters
                                        UniaryOperator tempUniOp = new UniaryOperator(typedIn.Substring(begin, 3));
                                        if (tempUniOp.Oper != "sin")
                                        {
                                            throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                                        }

                                        formulaList.Add(tempUniOp);
                                        begin += 3;
                                    }
                                    else
                                        if (typedIn[begin + 1] == 'q')
                                        {
                                            //4 characters
                                            UniaryOperator tempUniOp = new UniaryOperator(typedIn.Substring(begin, 4));
                                            if (tempUniOp.Oper != "sqrt")
                                            {
                                                throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                                            }

                                            formulaList.Add(tempUniOp);
                                            begin += 4;
                                        }
                                        else
                                        {
                                            throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                                        }

                                }
                                else
                                    if (typedIn[begin] == '(' || typedIn[begin] == ')')
                                    {
                                        // Open and close brackets share one type; IsOpenBracket
                                        // and IsCloseBracket tell them apart later.
                                        BracketOperator tempBrOp = new BracketOperator(typedIn.Substring(begin, 1));
                                        formulaList.Add(tempBrOp);

                                        begin += 1;
                                    }
                                    else
                                        if (typedIn[begin] == 'C')
                                        {
                                            // A channel token is always the C plus the next two
                                            // characters, e.g. "C07", and ChanNumber is its digit
                                            // pair "07".
                                            string ChanOperator = typedIn.Substring(begin, 3);
                                            string ChanNumber = ChanOperator.Substring(1);
                                             
                                            // With substituteChanVal false the reference stays
                                            // symbolic as a ChannelOperator, which
                                            // evaluateExpressionExp keeps as text. With true the
                                            // channel's current box value is read, so the list
                                            // holds floats where the channels were.
                                            if (!substituteChanVal)
                                            {
                                                ChannelOperator ChanOp = new ChannelOperator(ChanOperator);
                                                formulaList.Add(ChanOp);
                                            }
                                            else
                                            {
                                                // Convert.ToSingle throws FormatException for an
                                                // empty or non-numeric box. A number outside 1 to 18
                                                // matches no branch and leaves ChanValue at 0.
                                                int ChannelNumber = Convert.ToInt16(ChanNumber);
                                                float ChanValue = 0.0f;

                                                if (ChannelNumber == 1)
                                                    ChanValue = Convert.ToSingle(this.textBoxC01.Text);
                                                else if (ChannelNumber == 2)
                                                    ChanValue = Convert.ToSingle(this.textBoxC02.Text);
                                                else if (ChannelNumber == 3)
                                                    ChanValue = Convert.ToSingle(this.textBoxC03.Text);
                                                else if (ChannelNumber == 4)
                                                    ChanValue = Convert.ToSingle(this.textBoxC04.Text);
                                                else if (ChannelNumber == 5)
                                                    ChanValue = Convert.ToSingle(this.textBoxC05.Text);
                                                else if (ChannelNumber == 6)
                                                    ChanValue = Convert.ToSingle(this.textBoxC06.Text);
                                                else if (ChannelNumber == 7)
                                                    ChanValue = Convert.ToSingle(this.textBoxC07.Text);
                                                else if (ChannelNumber == 8)
                                                    ChanValue = Convert.ToSingle(this.textBoxC08.Text);
                                                else if (ChannelNumber == 9)
                                                    ChanValue = Convert.ToSingle(this.textBoxC09.Text);
                                                else if (ChannelNumber == 10)
                                                    ChanValue = Convert.ToSingle(this.textBoxC10.Text);
                                                else if (ChannelNumber == 11)
                                                    ChanValue = Convert.ToSingle(this.textBoxC11.Text);
                                                else if (ChannelNumber == 12)
                                                    ChanValue = Convert.ToSingle(this.textBoxC12.Text);
                                                else if (ChannelNumber == 13)
                                                    ChanValue = Convert.ToSingle(this.textBoxC13.Text);
                                                else if (ChannelNumber == 14)
                                                    ChanValue = Convert.ToSingle(this.textBoxC14.Text);
                                                else if (ChannelNumber == 15)
                                                    ChanValue = Convert.ToSingle(this.textBoxC15.Text);
                                                else if (ChannelNumber == 16)
                                                    ChanValue = Convert.ToSingle(this.textBoxC16.Text);
                                                else if (ChannelNumber == 17)
                                                    ChanValue = Convert.ToSingle(this.textBoxC17.Text);
                                                else if (ChannelNumber == 18)
                                                    ChanValue = Convert.ToSingle(this.textBoxC18.Text);

                                                formulaList.Add(ChanValue);

                                            }
                                            begin += 3;

                                        }
                                        else
                                            if (typedIn[begin] == '<' && typedIn[begin + 1] == '=')
                                            {
                                                // Two-character comparisons are tested before the
                                                // single-character branch below, so "<=" becomes one
                                                // operator rather than '<' followed by '='.
                                                LogicOperator tempLogOp = new LogicOperator("<=");
                                                formulaList.Add(tempLogOp);
                                                begin += 2;
                                            }
                                            else
                                                if (typedIn[begin] == '>' && typedIn[begin + 1] == '=')
                                                {
                                                    LogicOperator tempLogOp = new LogicOperator(">=");
                                                    formulaList.Add(tempLogOp);
                                                    begin += 2;
                                                }
                                                else
                                                    if (typedIn[begin] == '<' || typedIn[begin] == '>' || typedIn[begin] == '=')
                                                    {
                                                        // A lone '=' is read as a comparison, not an
                                                        // assignment; only GetSimplifiedString treats a '='
                                                        // at index 3 as naming a target.
                                                        char charOp = typedIn[begin];
                                                        LogicOperator tempLogOp = new LogicOperator(Convert.ToString(charOp));
                                                        formulaList.Add(tempLogOp);
                                                        begin += 1;
                                                    }
                                                    else
                                                        if (typedIn[begin] == '!' && typedIn[begin + 1] == '=')   // !=
                                                        {
                                                            LogicOperator tempLogOp = new LogicOperator("!=");
                                                            formulaList.Add(tempLogOp);
                                                            begin += 2;
                                                        }
                                                        else
                                                            if (typedIn[begin] == '&' || typedIn[begin] == '|')
                                                            {
                                                                // Each of & and | is one character, so "&&" yields
                                                                // two AndOrOperator items in a row.
                                                                char charOp = typedIn[begin];
                                                                AndOrOperator tempAndOrOp = new AndOrOperator(Convert.ToString(charOp));
                                                                formulaList.Add(tempAndOrOp);
                                                                begin += 1;
                                                            }
                                                            else
                                                            {
                                                                // Anything not matched above ends tokenizing with
                                                                // LangCVT[22], including spaces and any letter that
                                                                // starts no recognized token.
                                                                throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                                                            }
            }


        }



        /// <summary>
        /// Collapses bracket groups in place. At each open bracket it removes the bracket and lets
        /// CreateNewListForBracket fill newList, given input and that index. When the helper
        /// returns false, the group is replaced by one float from Calculate. When it returns true,
        /// the group is rebuilt as '(' plus the recursively processed contents plus ')'. The same
        /// list object is returned.
        /// </summary>
        public ArrayList ProcessBracketsWithNoChannelOrLogicalOperator(ArrayList input)
        {
            int i = 0;

            while (i < input.Count)
            {
                // Types are tested by their full names as strings, so only the exact
                // ConditionalChanCalc types match; a derived or renamed type would not.
                if (input[i].GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                {
                    if (((BracketOperator)input[i]).IsOpenBracket())
                    {
                        input.RemoveAt(i);

                        ArrayList newList = new ArrayList();
                        bool containsOnlyNumbers = CreateNewListForBracket(input, newList, i);

                        if (!containsOnlyNumbers)
                        {
                            float result = Calculate(newList);
                            input.Insert(i, result);

                            // Steps past the inserted float so the scan continues with the next
                            // item.
                            i++;
                        }
                        else
                        {
                            input.Insert(i, new BracketOperator("("));
                            i++;
                            input.InsertRange(i, ProcessBracketsWithNoChannelOrLogicalOperator(newList));

                            // The recursive call rewrites newList in place and returns that same
                            // object. So newList.Count is the number of items just inserted, and i
                            // lands right after them. The ')' placed there is seen on the next
                            // pass as a non-open bracket and stepped over.
                            i += newList.Count;

                            // now insert close bracket
                            input.Insert(i, new BracketOperator(")"));

                        }

                    }
                    else
                        i++;
                }
                else
                    i++;
            }

            // Returns input itself, not a copy, which is what lets a recursive caller use
            // newList.Count after InsertRange.
            return input;

        }

        /// <summary>
        /// Applies each unary operator whose next item is already a float and replaces the pair
        /// with the result. A unary followed by a bracket or a channel is left for later stages.
        /// Example: [2, *, sin, 30] becomes [2, *, r], where r is sin's Calculate(30).
        /// </summary>
        public ArrayList ProcessUniaryWithNoChannelOrLogicalOperator(ArrayList input)
        {
            int i = 0;

            while (i < input.Count)
            {
                // only process this when the next item is a number.  In other words, when
                // the uniary operator is in form of cos(60)
                if (input[i].GetType().ToString() == "ConditionalChanCalc.UniaryOperator")
                {
                    UniaryOperator currentOp = (UniaryOperator)input[i];
                    if (input[i + 1].GetType().ToString() == "System.Single")
                    {

                        float output = currentOp.Calculate((float)input[i + 1]);
                        input.RemoveAt(i);
                        // Both removals use index i: the first drops the operator, the second
                        // drops the operand that shifted into its place.
                        input.RemoveAt(i);
                        input.Insert(i, output);

                        i++;
                    }
                    else
                        i++;
                }
                else
                    i++;
            }
            return input;

        }


        /// <summary>
        /// Reduces a token list as far as numbers allow. It returns a float when everything folded
        /// to a number through the arithmetic branches, and otherwise a string that rebuilds the
        /// expression with channel names, brackets and function names kept as text. It consumes
        /// input from the front and recurses on the remainder. Example: [5, *, C01] pops 5 and '*',
        /// finds the channel as the last item, and returns "5*C01".
        /// </summary>
        public Object evaluateExpressionExp(ArrayList input)
        {
            int pos = 0;
            // The first item is taken off the list before anything else; every branch below works
            // on what remains.
            Object currentVal = input[pos];
            input.RemoveAt(pos);

            // A single item comes back as text, so a lone 5f returns "5" rather than a float, and
            // a lone channel returns its name, such as "C03".
            if (input.Count == 0)   // if the condition string only has this number, 
            {
                if (currentVal.GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                    return ((ChannelOperator)currentVal).Oper;
                else
                    return currentVal.ToString();
            }


            //continue to read the next element

            if (currentVal.GetType().ToString() == "System.Single")
            {
                float currentValue = (float)currentVal;

                if (input.Count == 0)   // the string is 123.  no operator after number
                {
                    return currentVal;
                }



                Object currentOperator = input[pos];
                input.RemoveAt(pos);

                if (currentOperator.GetType().ToString() == "ConditionalChanCalc.LogicOperator")
                {
                    // A comparison stops folding: the left number becomes text and the right side
                    // is evaluated on its own, so [3, >, C02] yields "3>C02".
                    return currentValue.ToString()+((LogicOperator)currentOperator).Oper + evaluateExpressionExp(input);
                }
                else
                        if (currentOperator.GetType().ToString() == "ConditionalChanCalc.BinaryOperator")
                        {
                            BinaryOperator binOp = (BinaryOperator)currentOperator;
                            // The item after the operator is only peeked at here; each branch
                            // below decides whether to remove it.
                            Object nextValoperator = input[pos];

                            if (nextValoperator.GetType().ToString() == "System.Single")
                            {

                                // For a low-priority operator the right side is folded before
                                // combining, since a higher-priority operation may follow it. This
                                // is done only when no channel appears before the next
                                // low-priority operator.
                                if (binOp.IsLowPriority())
                                {
                                    // check to see if any channel exist in the rest, the non-process portion
                                    bool channelsExist = ChannelExistToNextLowPriority(input);
                                    if (!channelsExist)
                                    {


                                        // CalculateToNextLowPriorityOrBracket supplies the float
                                        // for the stretch after the operator. If input is empty
                                        // afterwards, the combined value is the whole result.
                                        // Otherwise it goes back to the front and folding
                                        // continues.
                                        float calProcessedPortion = CalculateToNextLowPriorityOrBracket(input);
                                        float result = binOp.Calculate(currentValue, calProcessedPortion);
                                        if (input.Count == 0)
                                            return result;

                                        input.Insert(pos, result);
                                        return evaluateExpressionExp(input);
                                    }
                                    else
                                    {
                                        

                                        // With a channel ahead, the left operand and the operator
                                        // are frozen as text and the rest is rendered recursively.
                                        // The returned string starts with currentValue and the
                                        // operator's text.
                                        return currentValue.ToString() + binOp.Oper + evaluateExpressionExp(input);

                                    }

                                }
                                else
                                {
                                    // For other operators the next float is taken and combined at
                                    // once, working left to right. [a, op, b, ...] becomes [a op
                                    // b, ...] before recursing, and if nothing is left the float
                                    // itself is returned.
                                    float nextVal = (float)nextValoperator;
                                    input.RemoveAt(pos);
                                    float result = binOp.Calculate(currentValue, nextVal);


                                    if (input.Count == 0)
                                        return result;

                                    input.Insert(pos, result);
                                    return evaluateExpressionExp(input);
                                }

                            }
                            else
                                if (nextValoperator.GetType().ToString() == "ConditionalChanCalc.UniaryOperator")
                                {
                                    UniaryOperator UniaryOp = (UniaryOperator)nextValoperator;

                                    // The binary operator was already removed by the earlier
                                    // RemoveAt. These two calls therefore take off the unary
                                    // operator and the item after it, which in a well-formed list
                                    // is its open bracket.
                                    input.RemoveAt(pos); // remove Binary
                                    input.RemoveAt(pos); // remove uniary

                                    // CreateNewListForBracket1 supplies the argument's items from
                                    // input. A comparison or & | among them raises a plain-text
                                    // exception rather than a LangCVT one.
                                    ArrayList uniaryParam = CreateNewListForBracket1(input);
                                    if (containsLogicalOperator(uniaryParam))
                                        throw (new Exception("Invalid Expression.  Can not have logical operator after uniary operator " + UniaryOp.Oper));

                                    if (input.Count == 0)
                                        return currentVal.ToString() + binOp.Oper + UniaryOp.Oper + "(" + evaluateExpressionExp(uniaryParam) + ")";

                                    // When items remain after the argument, the text built so far
                                    // and the remaining list go to FirstPartIsChannelOrBrackets,
                                    // whose result is returned as is.
                                    return FirstPartIsChannelOrBrackets(currentVal.ToString() + binOp.Oper + UniaryOp.Oper + "(" + evaluateExpressionExp(uniaryParam) + ")", input);
                                }
                                else
                                    if (nextValoperator.GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                                    {
                                        // The binary operator left the list earlier, so this
                                        // removes the peeked item, the open bracket.
                                        input.RemoveAt(pos);  // remove Binary
                                        ArrayList bracketParam = CreateNewListForBracket1(input);

                                        if (containsLogicalOperator(bracketParam))
                                            throw (new Exception("Invalid Expression.  Can not have logical operator after uniary operator " + binOp.Oper));

                                        if (input.Count == 0)
                                            return currentVal.ToString() + binOp.Oper + "(" + evaluateExpressionExp(bracketParam) + ")";

                                        return FirstPartIsChannelOrBrackets(currentVal.ToString() + binOp.Oper + "(" + evaluateExpressionExp(bracketParam) + ")", input);
                                    }
                                    else if (nextValoperator.GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                                    {
                                        // For a channel right after the operator: if it is the
                                        // last item, text such as "5*C01" is returned without
                                        // removing it. Otherwise the list starting at the channel
                                        // is rendered recursively and appended.
                                        if (input.Count == 1)
                                            return currentValue.ToString() + binOp.Oper + ((ChannelOperator)input[0]).Oper;
                                        return currentValue.ToString() + binOp.Oper + evaluateExpressionExp(input).ToString();

                                    }
                                    else
                                    
                                    throw (new Exception("Invalid expression. Can not have " + nextValoperator.ToString() + " after binary operator " + binOp.Oper));

                        }
                    else
                    {
                        // Only comparison and binary operators may follow a number here.
                        throw (new Exception("Invalid Expression. Invalid object " + currentOperator.ToString() + " after a number " + currentValue));
                    }

            }
            else
                // if currentVal is an uniary value, stop when it reaches the next logical operator
                if (currentVal.GetType().ToString() == "ConditionalChanCalc.UniaryOperator")
                {
                    input.RemoveAt(pos);  // remove the first bracket
                    // The unary operator itself was taken off at the top, so its argument is
                    // rebuilt as text inside name(...). The recursive call may still fold a purely
                    // numeric argument to a single value.
                    ArrayList uniaryParam = CreateNewListForBracket1(input);
                    if (containsLogicalOperator(uniaryParam))
                        throw (new Exception("Invalid Expression.  Can not have logical operator after uniary operator " + ((UniaryOperator)currentVal).Oper));



                    if (input.Count == 0)
                        return ((UniaryOperator)currentVal).Oper+"(" + evaluateExpressionExp(uniaryParam) + ")";

                    return FirstPartIsChannelOrBrackets(((UniaryOperator)currentVal).Oper + "(" + evaluateExpressionExp(uniaryParam) + ")", input);
                }
                else
                    if (currentVal.GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                    {
                        // The open bracket was taken off at the top, and its contents are rendered
                        // recursively and wrapped in parentheses. Even a purely numeric group
                        // therefore comes back as text, its folded value inside parentheses, not
                        // as a float.
                        ArrayList bracketParam = CreateNewListForBracket1(input);

                        if (input.Count == 0)
                            return "("+evaluateExpressionExp(bracketParam)+")";

                        return FirstPartIsChannelOrBrackets("(" + evaluateExpressionExp(bracketParam) + ")", input);
                    }
                else if (currentVal.GetType().ToString() == "ConditionalChanCalc.BinaryOperator" && ((BinaryOperator)currentVal).Oper == "-")
                {
                    // A leading minus before a channel cannot be folded. The minus is put back,
                    // and the whole list goes to FirstPartIsChannelOrBrackets with an empty
                    // prefix.
                    if (input[pos].GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                    {
                        input.Insert(pos, currentVal);
                        return FirstPartIsChannelOrBrackets("", input);
                        
                    }
                    else
                    {

                        // Both inserts use pos, so the 0 lands in front of the minus: [-, 4, ...]
                        // becomes [0, -, 4, ...] and is evaluated as a subtraction from zero.
                        input.Insert(pos, currentVal);
                        input.Insert(pos, (float)0);

                        return evaluateExpressionExp(input);
                    }

                }
                else if (currentVal.GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                {
                    // A leading channel is rendered by FirstPartIsChannelOrBrackets, with the
                    // channel name as the starting text.
                    return FirstPartIsChannelOrBrackets(((ChannelOperator)currentVal).Oper,input);
                }
                else
                    throw (new Exception(Navigator6000.MainForm.LangCVT[40]+" "+currentVal.ToString()));               
        }

        /// <summary>
        /// Same bracket walk as ProcessBracketsWithNoChannelOrLogicalOperator, but it recurses into
        /// itself for nested groups. It too rewrites and returns the list it is given.
        /// </summary>
        public ArrayList ProcessBracketsWithNoLogicalOperator(ArrayList input)
        {
            int i = 0;

            while (i < input.Count)
            {
                if (input[i].GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                {
                    if (((BracketOperator)input[i]).IsOpenBracket())
                    {
                        input.RemoveAt(i);

                        ArrayList newList = new ArrayList();
                        bool containsOnlyNumbers = CreateNewListForBracket(input, newList, i);

                        if (!containsOnlyNumbers)
                        {
                            float result = Calculate(newList);
                            input.Insert(i, result);

                            i++;
                        }
                        else
                        {
                            input.Insert(i, new BracketOperator("("));
                            i++;
                            input.InsertRange(i, ProcessBracketsWithNoLogicalOperator(newList));

                            i += newList.Count;

                            // now insert close bracket
                            input.Insert(i, new BracketOperator(")"));
                        }


                    }
                    else
                        i++;
                }
                else
                    i++;
            }

            return input;
        }

        /// <summary>
        /// Replaces every unary operator and the item after it with the operator's Calculate
        /// result. Unlike ProcessUniaryWithNoChannelOrLogicalOperator there is no type test, so the
        /// next item must already be a float. Anything else throws InvalidCastException at the
        /// cast, and a unary at the end of the list throws ArgumentOutOfRangeException.
        /// </summary>
        public ArrayList ProcessUniaryOperator(ArrayList input)
        {
            int i = 0;

            while (i < input.Count)
            {
                if (input[i].GetType().ToString() == "ConditionalChanCalc.UniaryOperator")
                {
                    UniaryOperator currentOp = (UniaryOperator)input[i];
                    float output = currentOp.Calculate((float)input[i + 1]);
                    input.RemoveAt(i);
                    input.RemoveAt(i);
                    input.Insert(i, output);

                    i++;
                }
                else
                    i++;
            }
            return input;

        }

        /// <summary>
        /// Reduces a condition list to one bool, consuming items from the front and recursing on
        /// the rest. Floats with comparisons become bools, and arithmetic next to a comparison is
        /// reduced with Calculate. Brackets are evaluated as sub-conditions, and &amp; and |
        /// combine bools strictly left to right with equal precedence. A ChannelOperator or
        /// UniaryOperator met as the first item reaches the final throw, so channels must already
        /// be floats, as FormFormulaList produces with substituteChanVal true.
        /// </summary>
        public bool evaluateExpression(ArrayList input)
        {
            int thePos = 0;
            Object currentVal = input[thePos];

            input.RemoveAt(thePos);

            // continue to read the next element
            if (currentVal.GetType().ToString() == "System.Single")
            {
                float currentValue = (float)currentVal;

                // A number with nothing after it is not a condition, so it is rejected.
                if (input.Count == 0)   // the string is 123.  no operator after number
                {
                    throw (new Exception("Invalid condition expression.  Result is a number, not a boolean value"));
                }



                Object currentOperator = input[thePos];
                if (currentOperator.GetType().ToString() == "ConditionalChanCalc.LogicOperator")
                {
                    LogicOperator logicOp = (LogicOperator)currentOperator;
                    input.RemoveAt(thePos);
                    // The comparison and its right operand are both taken off the list.
                    Object nextVal = input[thePos];

                    input.RemoveAt(thePos);


                    if (nextVal.GetType().ToString() == "System.Single")
                    {
                        bool result;

                        // A plain "a op b" at the end of the list is compared directly.
                        if (input.Count == 0)
                        {
                            result = logicOp.Compare(currentValue, (float)nextVal, logicOp.Oper);
                            return result;
                        }

                        // The operand goes back so that GetElementsToNextLogicalOperator starts
                        // its run with it, and Calculate reduces that run, so arithmetic right of
                        // a comparison is done first. Example: [10, >, 2, *, 3] compares 10 with
                        // 6, puts true back, and the recursion returns it.
                        input.Insert(thePos, nextVal);
                        ArrayList partialList = new ArrayList();
                        partialList = GetElementsToNextLogicalOperator(input);




                        float processedPart = Calculate(partialList);

                        result = logicOp.Compare(currentValue, processedPart, logicOp.Oper);

                        // The bool replaces the whole comparison, so the next pass starts in the
                        // bool branch and expects & or |.
                        input.Insert(thePos, result);

                        return evaluateExpression(input);
                    }
                    else
                        throw (new Exception(Navigator6000.MainForm.LangCVT[41] + logicOp.Oper));
                }
                else
                    if (currentOperator.GetType().ToString() == "ConditionalChanCalc.BinaryOperator")
                    {
                        // The operator is still in the list, so the item after it sits at thePos +
                        // 1.
                        Object nextValoperator = input[thePos + 1];

                        if (nextValoperator.GetType().ToString() == "System.Single")
                        {

                            // currentVal goes back in front, so the run taken by
                            // GetElementsToNextLogicalOperator is the whole left side, e.g. [2, *,
                            // 3] in [2, *, 3, >, 5]. That run becomes one float, and the next pass
                            // compares it.
                            input.Insert(thePos, currentVal);
                            ArrayList partialList = new ArrayList();
                            partialList = GetElementsToNextLogicalOperator(input);

                            // If nothing is left after the run, no comparison followed the
                            // arithmetic, and the list is rejected with LangCVT[42].
                            if (input.Count == 0)
                                throw (new Exception(Navigator6000.MainForm.LangCVT[42]));


                            float processedPart = Calculate(partialList);


                            float result = processedPart;

                            input.Insert(thePos, result);

                            return evaluateExpression(input);
                        }
                        else
                            throw (new Exception(Navigator6000.MainForm.LangCVT[43] + currentOperator.ToString() + " should be a number."));


                    }
                    else
                    {
                        throw (new Exception("The operator '" + currentOperator.ToString() + "' is not allowed after a number"));
                    }



            }
            else
                if (currentVal.GetType().ToString() == "System.Boolean")
                {
                    // A lone bool is the final answer.
                    if (input.Count == 0)
                    {
                        return ((bool)currentVal);
                    }
                    // else input.Count non-zero
                    Object currentOperator = input[thePos];	// can be MathOperator, LogicOperator, AndOrOperator
                    if (currentOperator.GetType().ToString() == "ConditionalChanCalc.AndOrOperator")
                    {
                        AndOrOperator andOrOp = (AndOrOperator)currentOperator;
                        input.RemoveAt(thePos);
                        Object nextVal = input[thePos];
                        input.RemoveAt(thePos);

                        // thePos is pointing at the first element after the second operand

                        if (nextVal.GetType().ToString() == "System.Boolean")
                        {
                            // & and | have equal precedence and are applied left to right. [true,
                            // |, false, &, false] first gives true | false = true, then true &
                            // false = false.
                            bool result = andOrOp.Compare(((bool)currentVal), ((bool)nextVal), andOrOp.Oper);

                            if (input.Count == 0)
                                return result;

                            input.Insert(thePos, result);
                            return evaluateExpression(input);
                        }
                        else
                            if (nextVal.GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                            {
                                // The open bracket was popped as nextVal, and the bracket's items
                                // are evaluated as a sub-condition before combining.
                                ArrayList bracketArray = CreateNewListForBracket1(input);
                                bool result1 = evaluateExpression(bracketArray);
                                bool result = andOrOp.Compare(((bool)currentVal), result1, andOrOp.Oper);

                                if (input.Count == 0)
                                    return result;

                                input.Insert(thePos, result);
                                return evaluateExpression(input);
                            }
                            else
                                if (nextVal.GetType().ToString() == "System.Single")
                                {
                                    input.Insert(thePos, nextVal);
                                    // A number after & or | starts a comparison, and the items up
                                    // to the next & or | are evaluated as their own condition. For
                                    // [true, &, 1, <, 2], true is combined with the bool for 1 <
                                    // 2.
                                    ArrayList logThenNextArray = GetElementsToNextAndOrOperator(input);
                                    bool result1 = evaluateExpression(logThenNextArray);
                                    bool result = andOrOp.Compare(((bool)currentVal), result1, andOrOp.Oper);

                                    if (input.Count == 0)
                                        return result;

                                    input.Insert(thePos, result);
                                    return evaluateExpression(input);


                                }
                                else
                                    throw (new Exception(Navigator6000.MainForm.LangCVT[44]));

                    }
                    else
                        throw (new Exception("Invalid expression.  Expect & or | but has " + currentOperator.ToString()));
                }
                else
                    if (currentVal.GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                    {
                        // A leading bracket is evaluated as a sub-condition, and its bool is put
                        // back for any & or | that follows.
                        ArrayList bracketArray = CreateNewListForBracket1(input);
                        bool result = evaluateExpression(bracketArray);

                        if (input.Count == 0)
                            return result;

                        input.Insert(thePos, result);
                        return evaluateExpression(input);

                    }
                    else
                        if (currentVal.GetType().ToString() == "ConditionalChanCalc.BinaryOperator" && ((BinaryOperator)currentVal).Oper == "-")
                        {
                            // Uses the same zero trick as evaluateExpressionExp: [-, 4, ...]
                            // becomes [0, -, 4, ...].
                            input.Insert(thePos, currentVal);
                            input.Insert(thePos, (float)0);
                            return evaluateExpression(input);


                        }


            // Reached only for first items that no branch above handles, such as a ChannelOperator
            // or UniaryOperator; every other branch returns or throws itself.
            throw (new Exception("Invalid expression.  Unknown object " + currentVal.ToString()));


        }

        /// <summary>
        /// Checks one formula string and reduces it to its text result. An optional three-character
        /// target before '=' is split off, bracket totals and channel syntax are checked, and
        /// variables are substituted. The text is then tokenized with channels kept symbolic,
        /// neighbouring tokens are checked pairwise, and the list is reduced. The result is
        /// returned as text, prefixed with "target=" when a target was given.
        /// </summary>
        private string GetSimplifiedString(string input)
        {

            string VariableToSolve = "";

            // Example: "C05=C01*2" sets VariableToSolve to "C05" and continues with "C01*2". Only
            // a '=' at index 3 counts; elsewhere it stays in the formula and becomes a comparison
            // token.
            if (input.Length > 3 && input[3] == '=')
            {
                VariableToSolve = input.Substring(0, 3);
                input = input.Substring(4);
            }

          

            // Only totals are compared here, not order; a ')' directly followed by '(' is caught
            // by the pair checks below.
            int countBrackets = 0, countRightBrackets = 0;
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == '(')
                    countBrackets++;
                if (input[i] == ')')
                    countRightBrackets++;
            }

            if (countBrackets > countRightBrackets)
            {
                throw (new Exception(Navigator6000.MainForm.LangCVT[26]));
            }
            else
                if (countBrackets < countRightBrackets)
                {
                    throw (new Exception(Navigator6000.MainForm.LangCVT[25]));
                }
            int channelStringLen = 0;
            // Every C must be followed by exactly two digits. "C1+2" counts one digit and "C123"
            // three, and both throw LangCVT[23], as does a C at the very end.
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == 'C')
                {
                    if (i == input.Length - 1)
                        throw (new Exception(Navigator6000.MainForm.LangCVT[23]));
                    channelStringLen = 0;

                    for (int j = i + 1; j < input.Length; j++)
                    {
                        if (Char.IsDigit(input[j]))
                            channelStringLen++;

                        if (!Char.IsDigit(input[j]))
                            break;
                    }

                    if (channelStringLen != 2)
                        throw (new Exception(Navigator6000.MainForm.LangCVT[23]));

                    // The digit count above ensures these two characters are digits, so
                    // Convert.ToInt16 succeeds; "00" gives 0 and is rejected.
                    string ChanOperator = input.Substring(i + 1, 2);
                    int chanNumber = Convert.ToInt16(ChanOperator);
                    // Here a channel is accepted from 1 to 18, as SubstituteVariables and
                    // FormFormulaList handle.
                    if (chanNumber > 18 || chanNumber == 0)
                        throw (new Exception(Navigator6000.MainForm.LangCVT[23]));
                }


            }

            // Channel syntax is already checked, so SubstituteVariables finds two digits after
            // each C. FormFormulaList then gets the substituted text with false, so channels stay
            // as ChannelOperator items instead of becoming their current values.
            ArrayList formulaList = new ArrayList();

            // substituted variables with real value.
            SubstituteVariables(ref input);



            // This function form an array list which contains sequentialy all operators and operands in the input string.


            FormFormulaList(input, formulaList,false);


            // check if the last operand is an operator
            if ((formulaList[formulaList.Count - 1]).GetType().ToString() == "ConditionalChanCalc.BinaryOperator")
            {
                // Reached for a trailing operator such as "2*". A formula that yields no tokens
                // fails in the condition itself, since Count - 1 is -1 and ArrayList throws
                // ArgumentOutOfRangeException.
                throw (new Exception("Invalid formula"));
            }



            // check for the current and next operand to see if they can sit next to each other
            // there shall be an operator between an operand and bracket
            for (int i = 0; i < formulaList.Count - 1; i++)	// computed till the second last one
            {
                // Pairs are checked up to the second-to-last item, so the last token is only ever
                // seen as a right neighbour.
                if (formulaList[i].GetType().ToString() == "System.Single")
                {
                    // A number may be followed only by a binary operator or a bracket, so "2C01",
                    // "2sin(1)" and "2<3" are all rejected.
                    if (formulaList[i + 1].GetType().ToString() != "ConditionalChanCalc.BinaryOperator" && formulaList[i + 1].GetType().ToString() != "ConditionalChanCalc.BracketOperator")
                    {
                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                    }
                }
                else
                    if (formulaList[i].GetType().ToString() == "ConditionalChanCalc.BinaryOperator")
                    {
                        // Only '-' may open the formula, so "-C01*2" passes and "*2" throws.
                        if (i == 0 && !((BinaryOperator)formulaList[i]).Oper.Equals("-"))
                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                        // Two binary operators in a row are rejected, "2*-3" included.
                        if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.BinaryOperator")
                        {                        
                            throw (new Exception(Navigator6000.MainForm.LangCVT[22]));
                        }
                    }
                    else
                        if (formulaList[i].GetType().ToString() == "ConditionalChanCalc.UniaryOperator" && formulaList[i + 1].GetType().ToString() != "System.Single"
                            && formulaList[i + 1].GetType().ToString() != "ConditionalChanCalc.BracketOperator")
                            throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                        else
                            if (formulaList[i].GetType().ToString() == "ConditionalChanCalc.BracketOperator")
                            {
                                if (((BracketOperator)formulaList[i]).IsOpenBracket())
                                {
                                    // Empty brackets "()" are rejected.
                                    if (formulaList[i + 1].GetType().ToString() ==   "ConditionalChanCalc.BracketOperator" && ((BracketOperator)formulaList[i + 1]).IsCloseBracket())
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));

                                    // Right after an open bracket only '-' may appear among the
                                    // binary operators, so "(-2)" passes and "(*2)" throws.
                                    if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.BinaryOperator")
                                    {
                                        if (((BinaryOperator)formulaList[i + 1]).Oper != "-")
                                            throw(new Exception(Navigator6000.MainForm.LangCVT[22]));
                                    }
                                }

                                // After ')' a function name, a channel or another '(' is rejected,
                                // e.g. ")sin", ")C01" or ")(".
                                if (((BracketOperator)formulaList[i]).IsCloseBracket())
                                {
                                    if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.UniaryOperator")
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));

                                    if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));

                                    if (formulaList[i + 1].GetType().ToString() ==
                                        "ConditionalChanCalc.BracketOperator" && ((BracketOperator)formulaList[i + 1]).IsOpenBracket())
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));

                                }

                            }
                            // check if channel is next to each other - ERROR
                            else
                                if (formulaList[i].GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                                {
                                    // A channel may not be followed by another channel, a function
                                    // name or '(', e.g. "C01C02", "C01sin" or "C01(".
                                    if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.ChannelOperator")
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));

                                    if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.UniaryOperator")
                                        throw(new Exception(Navigator6000.MainForm.LangCVT[22]));

                                    if (formulaList[i + 1].GetType().ToString() == "ConditionalChanCalc.BracketOperator" && ((BracketOperator)formulaList[i + 1]).IsOpenBracket())
                                        throw (new Exception(Navigator6000.MainForm.LangCVT[22]));
                                }
            }

            // Now the only thing left to do is process the arrayList keeping in mind operator precedence


            // First process brackets, then uniary, then multiplication and division, then addition and subtraction.
            // That is the order of operator precedence

            // Here you do not take care of channel because you are not merging the meanings of channel.  They need to be calculated seperately
            ProcessBracketsWithNoChannel(formulaList);


            ProcessUniaryWithNoChannel(formulaList);


            object processedValue;
            // CalculateWithChExp returns an object and only its ToString is used, so a folded
            // float and a text result both leave as strings.
            processedValue = CalculateWithChExp(formulaList);

            // Puts the target back in front, e.g. "C05=" before the result text.
            if (VariableToSolve != "")
                processedValue = VariableToSolve + "=" + processedValue.ToString();

            return processedValue.ToString();

        }



        #endregion Public Methods 

    }
}
