/*
 * Parses a typed channel formula into a list of tokens. It then reduces that list either to one
 * float or to a text expression in which channel references stay symbolic and channel-free parts
 * are folded into numbers where possible. FormFormulaList produces the tokens, Calculate evaluates
 * them and CalculateWithChExp builds the channel expression. Both evaluators consume the list they
 * receive from the front and recurse on what remains, while CreateNewListForBracket1,
 * CalculateToNextLowPriority and CalculateToNextLowPriorityOrBracket cut sub-lists out of that
 * same list. Precedence comes from this recursion: a low-priority operator takes as its right
 * operand everything up to the next low-priority operator outside brackets. Token kinds are told
 * apart by comparing GetType().ToString() with full type names, so renaming or moving the token
 * classes changes the results.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ChannelCalc
{
    public partial class ChanCalcForm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Tokenizes typedIn left to right and appends the tokens to formulaList: a float for each
        /// digit and dot run, a BinaryOperator for + - * / ^, a UniaryOperator for cos, tan, log,
        /// sin or sqrt, and a BracketOperator for each parenthesis. C plus two digits becomes a
        /// ChannelOperator, or, when substituteChanVal is true, the float read from that channel's
        /// text box. Any other character, spaces included, shows the message at LangCVT[22] and
        /// returns false, leaving the tokens found so far in formulaList. Example: "2*C03+sin(1)"
        /// yields 2, *, C03, +, sin, (, 1, ).
        /// </summary>
        public bool  FormFormulaList (string typedIn,   ArrayList formulaList, bool substituteChanVal )
	    {
            int typedInLength;
            int lastCharCount;
            int indexOfTypedIn;
            int tempInt;
            float tempSingle;
            char tempChar;

            // lastCharCount is reused: first as the end of a number run, later as the channel
            // number.
            lastCharCount =0;
            indexOfTypedIn = 0;
            typedInLength = typedIn.Length;
	        // Every branch either advances indexOfTypedIn or returns, so the loop always ends.
	        while (indexOfTypedIn < typedInLength)
	        {
		        // A dot that does not follow a digit run and starts no number produces no token;
		        // ".5" is read as one literal.
		        if (typedIn[indexOfTypedIn] == '.' && (indexOfTypedIn + 1 >= typedInLength || !Char.IsDigit(typedIn[indexOfTypedIn + 1])))
		        {
			        indexOfTypedIn ++;
		        }
		        else if (Char.IsDigit (typedIn[indexOfTypedIn]) || typedIn[indexOfTypedIn] == '.')
		        {
			        // The run is scanned from the next character while digits or dots follow, so
			        // lastCharCount ends one past the run; e.g. "12.5*" starting at 0 gives
			        // lastCharCount 4 and the substring "12.5".
			        tempInt = indexOfTypedIn;
			        lastCharCount = indexOfTypedIn +1;
			        for (; lastCharCount < typedInLength; lastCharCount ++)
			        {
				        if (!Char.IsDigit(typedIn[lastCharCount]) && (typedIn[lastCharCount] != '.'))
				        {
					        break;
				        }
			        }
			        Single singleFormula;
			        // tempInt still equals indexOfTypedIn here, so the length is exactly the run
			        // length.
			        singleFormula = Single.Parse(typedIn.Substring( tempInt , lastCharCount - indexOfTypedIn));
			        formulaList.Add(singleFormula);
			        indexOfTypedIn = lastCharCount;
		        }
		        else if (typedIn[indexOfTypedIn] == '+' || typedIn[indexOfTypedIn] == '-' ||
					typedIn[indexOfTypedIn] == '*' || typedIn[indexOfTypedIn] == '/' ||
					typedIn[indexOfTypedIn] == '^')
		        {
			        tempChar = typedIn[indexOfTypedIn];
			        // There is no separate unary-minus token: a leading '-' also becomes a
			        // BinaryOperator here, and Calculate and CalculateWithChExp later rewrite it
			        // as 0 minus the operand.
			        BinaryOperator binaryFormula = new BinaryOperator (Convert.ToString(tempChar));
			        formulaList.Add (binaryFormula);
			        indexOfTypedIn ++;
		        }
		        else if (typedIn[indexOfTypedIn] == 'c' || typedIn[indexOfTypedIn] == 't'|| typedIn[indexOfTypedIn] == 'l' )
		        {
			        // Only cos, tan and log start with c, t or l, so three characters, or the rest
			        // of the formula if shorter, are taken.
			        UniaryOperator uniaryFormula = new UniaryOperator (typedIn.Substring(indexOfTypedIn, Math.Min(3, typedInLength - indexOfTypedIn)));
                    

			        // A misspelled or truncated name, such as "cot" or "co" at the very end of the
			        // input, fails this check and aborts the whole parse.
			        if ((uniaryFormula.Oper != "cos") && (uniaryFormula.Oper != "tan")&& (uniaryFormula.Oper != "log"))
			        {
				        MessageBox.Show(Navigator6000.MainForm.LangCVT[22]);
				        return false;
			        }
			        formulaList.Add(uniaryFormula);
			        // Only the name is consumed; its argument is tokenized by the following
			        // iterations.
			        indexOfTypedIn +=3;
		        }
		        else if (typedIn[indexOfTypedIn] == 's')
		        {
                    // The second letter decides between the three-letter sin and the four-letter
                    // sqrt; an 's' at the end or followed by any other letter is rejected.
                    if (indexOfTypedIn + 1 < typedInLength && typedIn[indexOfTypedIn+1] == 'i')
                    {
                        UniaryOperator uniaryFormula = new UniaryOperator(typedIn.Substring(indexOfTypedIn, Math.Min(3, typedInLength - indexOfTypedIn)));


                        if ((uniaryFormula.Oper != "sin"))
                        {
                            MessageBox.Show(Navigator6000.MainForm.LangCVT[22]);
                            return false;
                        }
                        formulaList.Add(uniaryFormula);
                        indexOfTypedIn += 3;
                    }
                    else if (indexOfTypedIn + 1 < typedInLength && typedIn[indexOfTypedIn+1] == 'q')
                    {
                        UniaryOperator uniaryFormula = new UniaryOperator(typedIn.Substring(indexOfTypedIn, Math.Min(4, typedInLength - indexOfTypedIn)));


                        if ((uniaryFormula.Oper != "sqrt"))
                        {
                            MessageBox.Show(Navigator6000.MainForm.LangCVT[22]);
                            return false;
                        }
                        formulaList.Add(uniaryFormula);
                        indexOfTypedIn += 4;
                    }
                    else
                    {
                        MessageBox.Show(Navigator6000.MainForm.LangCVT[22]);
                        return false;
                    }
		        }
		        else if (typedIn[indexOfTypedIn] == '(' || typedIn[indexOfTypedIn] == ')')
		        {
			        BracketOperator bracketFormula = new BracketOperator(typedIn.Substring(indexOfTypedIn, 1));
			        formulaList.Add (bracketFormula);
			        indexOfTypedIn ++;
		        }
		        else if (typedIn[indexOfTypedIn] == 'C' )
		        {
			        // A channel reference is exactly 'C' plus two digits, and the length test
			        // comes first so both index lookups stay inside the string. "C7" is rejected,
			        // while "C075" reads as C07 followed by the number 5.
			        if (indexOfTypedIn + 3 > typedInLength || !Char.IsDigit(typedIn[indexOfTypedIn + 1]) || !Char.IsDigit(typedIn[indexOfTypedIn + 2]))
			        {
				        MessageBox.Show(Navigator6000.MainForm.LangCVT[22]);
				        return false;
			        }
			        // tempStr is the whole reference, e.g. "C07", and tempStr1 its two digits,
			        // "07".
			        String tempStr = typedIn.Substring(indexOfTypedIn, 3);
			        String tempStr1 = tempStr.Substring (1);

                    // Without substitution the reference stays a token, so CalculateWithChExp can
                    // keep its name in the resulting text.
                    if (substituteChanVal == false)
                    {
                        ChannelOperator channelFormula = new ChannelOperator(tempStr);
                        formulaList.Add(channelFormula);
                    }
                    else
                    {
                        // The two digits become the channel number, e.g. "07" gives 7 and
                        // textBoxC07 is read; numbers outside 1 to 18, such as C00 or C19, match
                        // no case and add 0.
                        lastCharCount = Convert.ToInt16(tempStr1);
                        tempSingle = 0f;
                        switch (lastCharCount)
                        {
                            case 1:
                                tempSingle = Convert.ToSingle(textBoxC01.Text);
                                break;
                            case 2:
                                tempSingle = Convert.ToSingle(textBoxC02.Text);
                                break;
                            case 3:
                                tempSingle = Convert.ToSingle(textBoxC03.Text);
                                break;
                            case 4:
                                tempSingle = Convert.ToSingle(textBoxC04.Text);
                                break;
                            case 5:
                                tempSingle = Convert.ToSingle(textBoxC05.Text);
                                break;
                            case 6:
                                tempSingle = Convert.ToSingle(textBoxC06.Text);
                                break;
                            case 7:
                                tempSingle = Convert.ToSingle(textBoxC07.Text);
                                break;
                            case 8:
                                tempSingle = Convert.ToSingle(textBoxC08.Text);
                                break;
                            case 9:
                                tempSingle = Convert.ToSingle(textBoxC09.Text);
                                break;
                            case 10:
                                tempSingle = Convert.ToSingle(textBoxC10.Text);
                                break;
                            case 11:
                                tempSingle = Convert.ToSingle(textBoxC11.Text);
                                break;
                            case 12:
                                tempSingle = Convert.ToSingle(textBoxC12.Text);
                                break;
                            case 13:
                                tempSingle = Convert.ToSingle(textBoxC13.Text);
                                break;
                            case 14:
                                tempSingle = Convert.ToSingle(textBoxC14.Text);
                                break;
                            case 15:
                                tempSingle = Convert.ToSingle(textBoxC15.Text);
                                break;
                            case 16:
                                tempSingle = Convert.ToSingle(textBoxC16.Text);
                                break;
                            case 17:
                                tempSingle = Convert.ToSingle(textBoxC17.Text);
                                break;
                            case 18:
                                tempSingle = Convert.ToSingle(textBoxC18.Text);
                                break;

                        }
                        // The value goes in as a plain float, so a fully substituted list holds no
                        // channel tokens and can go straight to Calculate.
                        formulaList.Add(tempSingle);
                    }
			        // Skips the three characters of the reference in both modes.
			        indexOfTypedIn  = indexOfTypedIn + 3;
		        }
		        else
		        {
			        MessageBox.Show(Navigator6000.MainForm.LangCVT[22]);
			        return false;
		        }
	        }
	        return true;
	    }


        #region Brackets Without a Channel
        // Takes an ArrayList (formulaInputList) and take brackets->uniary operator--> result in a number
        // Requires formulaInputList contain only numbers, binary operators, uniary operators and brackets (with no channel)
        public ArrayList ProcessBracketsWithNoChannel(ArrayList input)
        {
            // Walks the list in place, looking for opening brackets. Each opening bracket is
            // removed, and CreateNewListForBracket is handed input, newList and count. Its boolean
            // result decides whether the group collapses to one float from Calculate or is kept
            // between new bracket tokens with its contents processed recursively. The same list
            // object is returned.
            int count;
            count = 0;
            while (count < input.Count)
            {
                if (input[count].GetType().ToString() == "ChannelCalc.BracketOperator")
                {
                    if (((BracketOperator)input[count]).IsOpenBracket() == true)
                    {
                        input.RemoveAt(count);
                        ArrayList newList = new ArrayList();
                        bool noClosedBracket;
                        noClosedBracket = CreateNewListForBracket(input, newList, count);

                        // if there is no closed bracket, continue calculate as nothing happend (no recursive function)
                        if (noClosedBracket == false)
                        {
                            float referenceVal;
                            referenceVal = Calculate(newList);
                            // The group's value takes the removed bracket's place, and count steps
                            // past it.
                            input.Insert(count, referenceVal);
                            count++;
                        }
                        else            // if there is a closed bracket, continue process brackets recursively
                        {
                            input.Insert(count, new BracketOperator("("));
                            count ++;
                            // The recursive call returns newList itself, so newList.Count is the
                            // number of tokens just inserted. Adding it puts count where the
                            // closing bracket goes, and the loop then passes that closing bracket
                            // with a plain increment because it is not an opening one.
                            input.InsertRange(count, ProcessBracketsWithNoChannel(newList));
                            count = count + newList.Count;
                            input.Insert(count, new BracketOperator(")"));
                        }
                    }
                    else
                    {
                        count++;
                    }
                }
                else
                {
                    count++;
                }
            }
            return input;
        }


        // Takes an ArrayList (input) and take uniary operator--> calculate to result in a number
        // Requires input ArrayList contain only numbers, binary operators, uniary operators and brackets (with no channel)
        public ArrayList ProcessUniaryWithNoChannel(ArrayList input)
        {
            // Replaces, in place, each unary operator directly followed by a float with the
            // computed float; e.g. sin, 0.5, +, 1 becomes three tokens, with the sine value first.
            // A unary operator followed by a bracket is left for Calculate.
            int count;
            UniaryOperator uniary;
            count = 0;
            while (count < input.Count)
            {
                if (input[count].GetType().ToString() == "ChannelCalc.UniaryOperator")
                {
                    uniary =(UniaryOperator) input[count];
                    // The operand must be the very next token, and count + 1 is read directly, so
                    // a unary operator is expected never to be the last token.
                    if (input[count+1].GetType().ToString() == "System.Single")
                    {
                        float singleResult;
                        singleResult = uniary.Calculate ((float) input[count + 1]);
                        // Two removals at the same index drop the operator and then its operand,
                        // which has shifted into that slot; the result fills the freed position.
                        input.RemoveAt(count);
                        input.RemoveAt(count);
                        input.Insert(count, singleResult);
                        count ++;
                    }
                    else
                    {
                        count++;
                    }
                }
                else
                {
                    count++;
                }
            }
            return input;
        }
 
        
        #endregion


        #region Brackets Contain Channel
        // This function is similar to Calculate (ArrayList input), but it substitue channel in evaluating the value. 
        // This function calls recursively so it can stop when it encounter channel in the formula.
        // This function creates a formula to represent unknown channel
        public object  CalculateWithChExp (ArrayList input)
        {
            // Returns a float when everything folds to a number. Otherwise it returns a string
            // with channels written as their Oper text and bracket groups and unary calls spelled
            // out. The first token is removed and its kind picks the branch. If + is low priority
            // and * is not, 2, +, 3, *, C01 returns "2+3*C01", while 2, *, 3, +, C01 folds 2*3
            // first and returns "6+C01".
            int currentIndex;
            currentIndex = 0;
            object referenceVal;
            referenceVal = input[currentIndex];
            input.RemoveAt(currentIndex);
            // A single token has nothing to combine with and comes back as text, either the
            // channel's Oper or the token's ToString, so a lone number is returned as a string
            // rather than a float.
            if (input.Count == 0)
            {
                if (referenceVal.GetType().ToString() == "ChannelCalc.ChannelOperator")
                {
                    return ((ChannelOperator)referenceVal).Oper;
                }
                else
                {
                    return referenceVal.ToString();
                }
            }
            if ( referenceVal.GetType().ToString() == "System.Single")
            {
                float leftVal;
                leftVal = (Single) referenceVal;
                if (input.Count ==0)
				{
					return referenceVal;
				}

                BinaryOperator binary;
                binary = (BinaryOperator)input[currentIndex];
                input.RemoveAt(currentIndex);
                object rightVal;
                rightVal = input[currentIndex];

                if (rightVal.GetType().ToString() == "System.Single")
                {
                    // A high-priority operator with a numeric right operand is folded at once, and
                    // the result is pushed back as the new first token, so such operators run left
                    // to right.
                    if (binary.IsLowPriority() == false)
                    {
                        float rightValSingle;
                        rightValSingle = (float)rightVal;
                        input.RemoveAt(currentIndex);
                        float resultSingle;
                        resultSingle = binary.Calculate(leftVal, rightValSingle);
                        if (input.Count == 0)
                        {
                            return resultSingle;
                        }
                        input.Insert(currentIndex, resultSingle);
                        return CalculateWithChExp(input);
                    }
                    else
                    {
                        bool channelExist; 
                        // For a low-priority operator, the right side is only folded if no bracket
                        // or channel appears before the next low-priority operator; otherwise the
                        // higher-priority part is kept as text so it stays bound to its channel.
                        channelExist = ChannelExistToNextLowPriority (input);
                        // no channel exists, so no need to process as channel and substitute channel value later on
                        if (channelExist == false)
                        {
                            
                            float rightValSingle;
                            // Folds the right side up to the next low-priority operator, or up to
                            // an operator directly followed by a bracket or channel. That operator
                            // is left at the front of input for the recursive call.
                            rightValSingle = CalculateToNextLowPriorityOrBracket(input);
                            float resultSingle;
                            resultSingle = binary.Calculate(leftVal, rightValSingle);
                            if (input.Count == 0)
                            {
                                return resultSingle;
                            }
                            input.Insert(currentIndex, resultSingle);
                            return CalculateWithChExp(input);
                        }
                        else // channel exists
                        {

                            // The number and operator are written out, and the rest is rendered
                            // recursively; concatenation turns a float coming back from the
                            // recursion into its text.
                            return leftVal.ToString() +  binary.Oper +  CalculateWithChExp(input);
                        }
                    }
                }
                else if (rightVal.GetType().ToString() == "ChannelCalc.UniaryOperator")
                {
                    UniaryOperator uniary;
                    uniary =(UniaryOperator)rightVal;
                    // The unary operator and the token after it, taken as its opening bracket, are
                    // both removed so CreateNewListForBracket1 can cut out the contents up to the
                    // matching closing bracket.
                    input.RemoveAt(currentIndex);
                    input.RemoveAt(currentIndex);
                    ArrayList newList;
                    newList = CreateNewListForBracket1(input);

                    if (input.Count == 0)
                    {
                        return leftVal.ToString() + binary.Oper + uniary.Oper + "(" +
                                    CalculateWithChExp(newList) + ")";
                    }
                    
					// With tokens still left after the group, the text built so far and the
					// remaining list go to FirstPartIsChannelOrBrackets.
					return FirstPartIsChannelOrBrackets (leftVal.ToString()  + binary.Oper + uniary.Oper + "(" + CalculateWithChExp    
                                    (newList) + ")", input);
                    
                }
                else if (rightVal.GetType().ToString() == "ChannelCalc.BracketOperator")
                {
                    // Only the opening bracket is removed here, because CreateNewListForBracket1
                    // expects it gone and starts at depth one.
                    input.RemoveAt(currentIndex);
                    ArrayList newList;
                    newList = CreateNewListForBracket1(input);

                    if (input.Count == 0)
                    {
                        return leftVal.ToString() + binary.Oper  + "(" +
                                    CalculateWithChExp(newList) + ")";
                    }
                    return FirstPartIsChannelOrBrackets ( leftVal.ToString() + binary.Oper  + "(" + CalculateWithChExp    
                                    (newList) + ")", input);
                    
					
                }
                else
                {
                    // Any other right operand is treated as a channel: when alone it is written by
                    // name, otherwise the recursion starts from it and reaches the final branch
                    // below.
                    if (input.Count == 1)
                    {
                        return leftVal.ToString() + binary.Oper + ((ChannelOperator)input[0]).Oper;
                    }
                    else
                    {
                        return leftVal.ToString() + binary.Oper + CalculateWithChExp(input).ToString();
                    }

                }
            }
            else if (referenceVal.GetType().ToString() == "ChannelCalc.UniaryOperator")
            {
                // For a leading unary operator, the next token is dropped as its opening bracket
                // and the group is rendered as the argument; e.g. sin, (, C01, ) gives "sin(" plus
                // the channel's Oper text plus ")".
                input.RemoveAt(currentIndex);
                ArrayList newList;
                newList = CreateNewListForBracket1(input);

                if (input.Count == 0)
                {
                    return ((UniaryOperator) referenceVal).Oper + "(" + 
                                CalculateWithChExp(newList) + ")";
                }
                
				return FirstPartIsChannelOrBrackets (((UniaryOperator) referenceVal).Oper + "(" + CalculateWithChExp    
                                    (newList) + ")" ,   input);
                
            }
            else if (referenceVal.GetType().ToString() == "ChannelCalc.BracketOperator")
            {
                // The opening bracket was already removed as the first token, so the group is cut
                // out directly.
                ArrayList newList;
                newList = CreateNewListForBracket1(input);

                if (input.Count == 0)
                {
                    return   "(" + CalculateWithChExp(newList) + ")";
                }
                
				return  FirstPartIsChannelOrBrackets ("(" + CalculateWithChExp    
                                    (newList) + ")" , input);
                
                
            }
            else if (((referenceVal.GetType().ToString() == "ChannelCalc.BinaryOperator") && (((BinaryOperator)referenceVal).Oper == "-")))
            {
                // Before a channel, the minus is put back and the list goes on with an empty
                // prefix. Before anything else, it becomes 0 minus the rest, so -, 5, *, C01 is
                // retried as 0, -, 5, *, C01.
                if (input[0].GetType().ToString() == "ChannelCalc.ChannelOperator")
                {
                    input.Insert(0, referenceVal);
                    return FirstPartIsChannelOrBrackets ("", input);

                }
                else
                {
                    input.Insert(0,referenceVal);
                    input.Insert(0,0f);
                    return CalculateWithChExp(input);
                }
            }
            else
            {
                // Any other first token is treated as a channel, and its Oper text is the prefix
                // passed on with the remaining tokens.
                return FirstPartIsChannelOrBrackets( ((ChannelOperator) referenceVal).Oper, input);

            }

            

        }
        #endregion

        #region Brackets without Channel

        // Takes an ArrayList (input) and return a numeral result          
        public float Calculate(ArrayList input)
        {
            // Evaluates a list without channel tokens to one float, consuming it from the front.
            // The first token is combined with what follows, and any partial result is pushed back
            // as the new first token before recursing. If + and - are low priority and * is not,
            // 10, -, 2, -, 3 gives 8 and then 5, and 2, +, 3, *, 4 gives 2 + 12 = 14.
            int currentIndex;
            currentIndex = 0;
            object referenceVal;
            referenceVal = input[currentIndex];
            input.RemoveAt(currentIndex);

            if (referenceVal.GetType().ToString() == "System.Single")
            {
                float leftVal;
                leftVal = (Single) referenceVal;
                if (input.Count ==0)
				{
					return leftVal;
				}

                BinaryOperator binary;
                binary = (BinaryOperator) input[currentIndex];
                input.RemoveAt(currentIndex);
                // A low-priority operator takes as its right operand everything up to the next
                // low-priority operator outside brackets, so higher-priority operators and groups
                // on the right are evaluated first.
                if (binary.IsLowPriority())
                {
                    float tempToPass;
                    tempToPass = binary.Calculate(leftVal, CalculateToNextLowPriority (input));
                    if (input.Count == 0)
                    {
                        return tempToPass;
                    }
                    input.Insert(currentIndex, tempToPass);
                    return Calculate(input);
                }

                object rightVal;
                rightVal = input[currentIndex];
                // A high-priority operator binds only to the next operand, which is a number, a
                // unary call or a bracket group, and the result is folded immediately.
                if (rightVal.GetType().ToString() == "System.Single")
                {
                    float rightValSingle;
                    rightValSingle = (float)rightVal;
                    input.RemoveAt(currentIndex);
                    System.Single tempSingle;
                    tempSingle = binary.Calculate(leftVal, rightValSingle);
                    if (input.Count == 0)
                    {
                        return tempSingle;
                    }
                    input.Insert(currentIndex, tempSingle);
                    return Calculate(input);
                } 
                else if (rightVal.GetType().ToString() == "ChannelCalc.UniaryOperator")
                {
                    UniaryOperator uniary;
                    uniary =(UniaryOperator)rightVal;
                    input.RemoveAt(currentIndex);
                    // A unary followed directly by a number is applied to it before the binary
                    // operator. Otherwise the next token is taken as the opening bracket of its
                    // argument.
                    if (input[currentIndex].GetType().ToString() == "System.Single")
                    {
                        float rightValSingle;
                        rightValSingle = (Single) input[currentIndex];
                        input.RemoveAt(currentIndex);
                        float tempUniary;
                        tempUniary = uniary.Calculate(rightValSingle); 	// pre calculate the right uniary and the right val
                        float tempSingle;
                        tempSingle = binary.Calculate(leftVal, tempUniary);
                        if (input.Count == 0)
                        {
                            return tempSingle;
                        }
                        input.Insert(currentIndex, tempSingle);
                        return Calculate(input);
                    }
                    else
                    {
                        // Drops that opening bracket so CreateNewListForBracket1 starts inside the
                        // group at depth one.
                        input.RemoveAt(currentIndex);
                        ArrayList newList;
                        newList = CreateNewListForBracket1(input);
                        float tempToCalc;
                        tempToCalc = Calculate(newList);
                        float tempSingle;
                        tempSingle = binary.Calculate(leftVal, uniary.Calculate(tempToCalc));
                        if (input.Count == 0)
                        {
                            return tempSingle;
                        }
                        input.Insert(currentIndex, tempSingle);
                        return Calculate(input);
                    }
                }
                else
                {
                    // Any other right operand is taken as an opening bracket, and the group up to
                    // its matching closing bracket is evaluated recursively. If * is high and -
                    // low priority, 2, *, (, 3, +, 1, ), -, 1 gives 2 * 4 = 8 and then 7.
                    input.RemoveAt(currentIndex);
                    ArrayList newList;
                    newList = CreateNewListForBracket1(input);
                    
                    float tempToCalc;
                    tempToCalc = Calculate(newList);
                    float tempSingle;
                    tempSingle = binary.Calculate(leftVal, tempToCalc);
                    if (input.Count == 0)
                    {
                        return tempSingle;
                    }
                    input.Insert(currentIndex, tempSingle);
                    return Calculate(input);

                }
                
                
                
            }
            else if (referenceVal.GetType().ToString() == "ChannelCalc.UniaryOperator")
            {
                // A leading unary applies to a following number directly, or otherwise to the
                // bracket group that follows it.
                object rightVal;
                rightVal = input[currentIndex];
                if (rightVal.GetType().ToString() == "System.Single")
                {
                    float  rightValSingle;
                    rightValSingle = (float) rightVal;
                    input.RemoveAt(currentIndex);
                    float tempUniary;
                    tempUniary = ((UniaryOperator) referenceVal).Calculate(rightValSingle);
                    if (input.Count == 0)
                    {
                        return tempUniary;
                    }
                    input.Insert(currentIndex, tempUniary);
                    return Calculate(input);
                }
                else
                {
                    input.RemoveAt(currentIndex);
                    ArrayList newList;
                    newList = CreateNewListForBracket1(input);
                    float tempToCalc;
                    tempToCalc = Calculate( newList);
                    float tempSingle;
                    tempSingle = ((UniaryOperator) referenceVal).Calculate(tempToCalc);
                    if (input.Count == 0)
                    {
                        return tempSingle;
                    }
                    input.Insert(currentIndex, tempSingle);
                    return Calculate(input);
                }
            }
            else if ((referenceVal.GetType().ToString() == "ChannelCalc.BinaryOperator") && (((BinaryOperator)referenceVal).Oper == "-"))
            {
                // The minus is reinserted first and 0 then goes in front of it, so -, 3, *, 2
                // becomes 0, -, 3, *, 2, which gives -6 when * binds tighter than -.
                input.Insert(0, referenceVal);
                input.Insert(0, 0f);
                return Calculate(input);
            }
            else
            {
                // Any other first token is treated as an already removed opening bracket, and the
                // group's value becomes the new first token.
                ArrayList newList;
                newList = CreateNewListForBracket1(input);
                
                float temp;
                temp = Calculate(newList);
                if (input.Count == 0)
                {
                    return temp;
                }
                input.Insert(currentIndex, temp);
                return Calculate(input);
            }

            
        }
        #endregion


        #region Utility function that is used by Both
        // This function Loop through until next low priority 
        // returns true if a bracket or channel exists before next low priority
        public bool ChannelExistToNextLowPriority(ArrayList input)
        {
            // Scans from the front without removing anything and stops at the first low-priority
            // binary operator. It returns true if a bracket of either kind or a channel token
            // appears before that point, and false for an empty list or when none does. Example:
            // 3, *, C01 gives true, while 3, *, 4, -, C01 gives false if - is low priority.
            object tempObj = null;
            bool exist;
            exist = false;

            int count;
            
            count = 0;
            while (input.Count > 0 && input.Count > count)
            {
                tempObj = input[count];
                if (tempObj.GetType().ToString() == "ChannelCalc.BinaryOperator")
                {

                    if (((BinaryOperator)tempObj).IsLowPriority())
                    {
                        break;
                    }
                    
                }
                else if (input[count].GetType().ToString() == "ChannelCalc.BracketOperator" || input[count].GetType().ToString() == "ChannelCalc.ChannelOperator")
                {
                    exist = true;
                    break;
                }
                count ++;
            }
            return exist;
        }


        // This function finds pass a part of a formulaInputList (with no channel) until it reach next low priority, and calulate that result.
        public float CalculateToNextLowPriorityOrBracket(ArrayList input)
        {
            // Moves tokens off the front of input into a new list until it meets a binary operator
            // that is low priority or is directly followed by a bracket or channel token. The
            // moved part is then evaluated with Calculate. Example: 3, *, 4, *, C01 returns 12 and
            // leaves *, C01 in input for the caller.
            ArrayList newList;
            newList =new ArrayList();
            object tempObj;
            tempObj = null;
            while ((input.Count > 0))
            {
                tempObj = input[0];						// referenceVal will be reset to null in every iteration
                if ((tempObj.GetType().ToString() == "ChannelCalc.BinaryOperator") && 
                    (((BinaryOperator)tempObj).IsLowPriority() || input[1].GetType().ToString() == "ChannelCalc.BracketOperator"
                    || input[1].GetType().ToString() == "ChannelCalc.ChannelOperator"))
                {
                    break;
                }
                else
                {
                    input.RemoveAt (0);
                    newList.Add(tempObj);
                }
            }
            return Calculate(newList);

        }

        // This function find the open bracket first time and 
        // creates a new arraylist containing all the stuffs between brackets
        public ArrayList CreateNewListForBracket1(ArrayList input)
        {
            // Expects the opening bracket to be already removed, so depth starts at one. Tokens
            // move off the front of input into the new list, with nested brackets counted, until
            // the matching closing bracket, which is removed but not copied. Example: 2, +, (, 1,
            // ), ), *, 3 returns 2, +, (, 1, ) and leaves *, 3 in input.
            ArrayList newList;
            newList =  new ArrayList();
            int openBracketCount;
            openBracketCount = 1;  
            object referenceVal;
            referenceVal = null;

            while (openBracketCount > 0)
            {
                referenceVal = input[0];
                input.RemoveAt(0);

                if (referenceVal.GetType().ToString() == "ChannelCalc.BracketOperator")
                {
                    if (((BracketOperator) referenceVal).IsOpenBracket() == true)
                    {
                        openBracketCount ++;
                    }
                    else
                    {
                        openBracketCount --;
                    }
                }
                
                if (openBracketCount > 0)
                {
                    newList.Add(referenceVal);
                }

            }

            return newList;
        }


        // This function finds pass a part of the formulaInputList until it reach next low priority, and calulate that result. 
		// Also takes brackets into consideration with int openBracketCount which increamenets if bracket is open and decrement if bracket is closed
        // [* [( 3 * ( 2 + 5 )] /  2   ] - 5   
        // That function returns ( 3 * ( 2 + 5 ) if bracket is not taken consideration
        // the function IsLowPriority returns true to / because it does not count brackets
		// adding bracket check, the function returns * [( 3 * ( 2 + 5 )] correctly 
        public float CalculateToNextLowPriority(ArrayList input)
        {
            // Moves tokens off the front of input until a low-priority binary operator at bracket
            // depth zero. A low-priority operator inside a group travels with the group and is
            // evaluated by Calculate. With - low priority, (, 2, -, 1, ), *, 3, -, 5 moves
            // everything before the second minus, returns 1 * 3 = 3 and leaves -, 5.
            ArrayList newList;
            newList = new ArrayList();
            int openBracketCount;
            openBracketCount = 0;
            object referenceVal;
            referenceVal = null;
            while (input.Count > 0)
            {
                referenceVal = input[0];						// referenceVal will be reset to null in every iteration
                // The depth is updated before the stop test, so an operator right after a closing
                // bracket is judged at the depth outside that group.
                if (referenceVal.GetType().ToString() == "ChannelCalc.BracketOperator")
                {
                    if (((BracketOperator)referenceVal).IsOpenBracket() == true)
                    {
                        openBracketCount ++;
                    }
                    else
                    {
                        openBracketCount --;
                    }
                }
                
                if ((referenceVal.GetType().ToString() == "ChannelCalc.BinaryOperator") &&
                    (((BinaryOperator)referenceVal).IsLowPriority() == true) && openBracketCount == 0)
                {
                    break;
                }
                else
                {
                    input.RemoveAt(0);
                    newList.Add(referenceVal);
                }
            }
            return Calculate(newList);

        }

        #endregion

        #region ChanCalc
        public void ChanCalcChangeLanguage()
        {
            try
            {
                // fs only holds the file open with read sharing; sr opens it again by path and
                // does all the reading.
                FileStream fs = new FileStream(Navigator6000.MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(Navigator6000.MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                string strLine;
                int count;
                count = 1;
                while ((strLine = sr.ReadLine()) != null)
                {
                    string[] values;
                    string text;
                    text = "";
                    // Lines before 102 are only counted. From 102 on, blank lines are skipped but
                    // still counted, so later line numbers stay aligned. A non-blank line with
                    // fewer columns than the language index throws and ends the loading through
                    // the catch.
                    if (count >= 102)
                    {
                        if (strLine == "")
                        {
                            count++;
                            continue;
                        }
                        values = strLine.Split(',');
                        text = values[Navigator6000.MainForm.m_LanguageS.LanguageSelected];
                    }
                    switch (count)
                    {
                        case 102:
                            btnBkspace.Text = text;
                            break;
                        case 115:
                            btnCtl.Text = text;
                            break;
                        case 424:
                            funclabel.Text = text;
                            break;
                        case 425:
                            checkBoxFormula.Text = text;
                            break;
                        case 426:
                            functcheckBox.Text = text;
                            break;
                    }

                    count++;
                    if (count >= 427)
                    {
                        break;
                    }
                }
                if (fs != null)
                {
                    fs.Close();
                }
                if (sr != null)
                {
                    sr.Close();
                }
            }
            catch
            {
            }
        }


        #endregion
    }
}
