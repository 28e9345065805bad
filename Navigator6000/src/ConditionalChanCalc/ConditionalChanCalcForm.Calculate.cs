/*
 * Folds tokenised channel formulas into numbers or simplified strings and stores the results on a
 * chart channel's Point. A formula arrives as an ArrayList of floats and operator objects, and the
 * methods consume it from the front. Calculate reduces an all-numeric list to a float by
 * recursion, putting each partial result back at the head. CalculateWithChExp and
 * FirstPartIsChannelOrBrackets fold the constant parts of lists that also hold channels or logic
 * operators, and render what is left as a string. The sublist helpers remove from the caller's
 * list everything they return, and callers depend on that shortening. The button handlers copy the
 * simplified and source formulas into the Point, and the language method sets captions from a CSV.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO; 

namespace ConditionalChanCalc {
    public partial class ConditionalChanCalcForm : UserControl {

        /// <summary>
        /// Evaluates a numeric token list left to right. A low-priority operator takes as its right
        /// operand the whole run up to the next low-priority operator. A high-priority operator
        /// binds only the next operand: a float, a unary call or a bracket group. After each step
        /// the partial result is put back at the head and the method recurses until one value
        /// remains.
        /// </summary>
        public float Calculate(System.Collections.ArrayList input) {
            int j = 0;
            // Tokens are removed as they are read, so the caller's list ends up shortened or
            // empty; pass a copy if the caller still needs it.
            Object datum = input[j];
            input.RemoveAt(j);

            // The checks compare exact runtime type names, so an instance of a type derived from
            // one of these operators matches none of the branches.
            if (datum.GetType().ToString() == "System.Single") {
                //datum 现在开始就是 float类型  
                float f1 = (float)datum;

                if (input.Count == 0) {
                    return f1;
                } else {

                    // After a number the next token must be a BinaryOperator; anything else fails
                    // this cast with an InvalidCastException.
                    BinaryOperator expOper = (BinaryOperator)input[j];
                    input.RemoveAt(j);

                    if (expOper.IsLowPriority()) {

                        // If + is low priority, [2,+,3,*,4] gives 2 + Calculate([3,*,4]) = 2 + 12
                        // = 14. Because the right operand stops at the next low-priority operator,
                        // [10,-,2,-,3] becomes 8 and then [8,-,3] = 5, which keeps subtraction
                        // left-associative.
                        float cal = expOper.Calculate(f1, CalculateToNextLowPriority(input));
                        if (input.Count == 0) {
                            return cal;
                        } else {
                            input.Insert(j, cal);
                            return Calculate(input);
                        }
                    } else {


                        Object nextNode = input[j];

                        if (nextNode.GetType().ToString() == "System.Single") {

                            float f2 = (float)nextNode;
                            input.RemoveAt(j);

                            // If * is high priority, [2,*,3,+,4] gives 6 here, and the list
                            // [6,+,4] is then evaluated to 10.
                            float cal = expOper.Calculate(f1, f2);
                            if (input.Count == 0) {
                                return cal;
                            } else {
                                input.Insert(j, cal);
                                return Calculate(input);
                            }

                        } else if (nextNode.GetType().ToString() == "ConditionalChanCalc.UniaryOperator") {

                            UniaryOperator u = (UniaryOperator)nextNode;
                            input.RemoveAt(j);

                            // A unary operator followed by a number is applied first, and its
                            // result becomes the right operand of expOper.
                            if (input[j].GetType().ToString() == "System.Single") {
                                float f2 = (float)input[j];
                                input.RemoveAt(j);
                                float cal = u.Calculate(f2);

                                float mulder = expOper.Calculate(f1, cal);
                                if (input.Count == 0) {
                                    return mulder;
                                } else {
                                    input.Insert(j, mulder);
                                    return Calculate(input);
                                }

                            } else {
                                // Otherwise the token after the unary operator is taken to be an
                                // open bracket and dropped. The group is then cut out up to its
                                // matching close, evaluated, passed through the unary operator and
                                // combined with f1.
                                input.RemoveAt(j);
                                ArrayList elements = CreateNewListForBracket1(input);
                                float cal = Calculate(elements);
                                float mulder = expOper.Calculate(f1, u.Calculate(cal));
                                if (input.Count == 0) {
                                    return mulder;
                                } else {
                                    input.Insert(j, mulder);
                                    return Calculate(input);
                                }


                            }
                        } else {

                            // Any other next token is taken to be an open bracket. Its group is
                            // cut out and evaluated as one operand.
                            input.RemoveAt(j);
                            ArrayList forB = CreateNewListForBracket1(input);
                            float calB = Calculate(forB);

                            float mulderB = expOper.Calculate(f1, calB);
                            if (input.Count == 0) {
                                return mulderB;
                            } else {
                                input.Insert(j, mulderB);
                                return Calculate(input);
                            }
                        }
                    }

                }
            } else {

                // A leading unary operator applies to the next number, or to the whole bracket
                // group that follows it.
                if (datum.GetType().ToString() == "ConditionalChanCalc.UniaryOperator") {

                    Object nextOper = input[j];
                    if (nextOper.GetType().ToString() == "System.Single") {
                        float nextf = (float)nextOper;
                        input.RemoveAt(j);
                        float cal = ((UniaryOperator)datum).Calculate(nextf);

                        if (input.Count == 0) {
                            return cal;
                        } else {
                            input.Insert(j, cal);
                            return Calculate(input);
                        }


                    } else {

                        input.RemoveAt(j);
                        ArrayList elements = CreateNewListForBracket1(input);
                        float fe = Calculate(elements);

                        float cal = ((UniaryOperator)datum).Calculate(fe);
                        if (input.Count == 0) {
                            return cal;
                        } else {
                            input.Insert(j, cal);
                            return Calculate(input);
                        }
                    }
                } else {
                    if (datum.GetType().ToString() == "ConditionalChanCalc.BinaryOperator" ) {
                        // A leading minus becomes a subtraction from zero. For example, [-,5,*,2]
                        // becomes [0,-,5,*,2], which gives 0 - 10 = -10.
                        if (((BinaryOperator)datum).Oper == "-") {
                            input.Insert(0, datum);
                            input.Insert(0, 0.0f);
                            return Calculate(input);
                        }
                    }

                    // Any other leading token, such as an open bracket or a binary operator other
                    // than "-", is treated as an open bracket that has already been consumed. The
                    // tokens up to its matching close are evaluated as a group.
                    ArrayList forB = CreateNewListForBracket1(input);
                    float calB = Calculate(forB);

                    if (input.Count == 0) {
                        return calB;
                    } else {
                        input.Insert(j, calB);
                        return Calculate(input);
                    }
                }
            }

        }
        /// <summary>
        /// Moves tokens from startPosition onward into output until the bracket that closes an
        /// already-removed open bracket. Nested brackets are copied along with their contents.
        /// Returns true if the group held a logic, and/or or channel token.
        /// </summary>
        private bool CreateNewListForBracket(ArrayList input, ArrayList output, int startPosition) {
            int bracketCount = 1;
            Object datum = null;
            bool containsChannel = false;
            // A matching close bracket must exist. Otherwise the indexer runs past the end and
            // throws an ArgumentOutOfRangeException.
            while (bracketCount > 0) {
                datum = input[startPosition];
                input.RemoveAt(startPosition);

                if (datum.GetType().ToString() == "ConditionalChanCalc.BracketOperator") {
                    if (((BracketOperator)datum).IsOpenBracket()) {
                        bracketCount++;
                    } else {
                        bracketCount--;
                    }
                }
                if (datum.GetType().ToString() == "ConditionalChanCalc.LogicOperator" || datum.GetType().ToString() == "ConditionalChanCalc.AndOrOperator" || datum.GetType().ToString() == "ConditionalChanCalc.ChannelOperator") {
                    containsChannel = true;
                }
                // The final closing bracket is removed from input but not added to output.
                if (bracketCount > 0) {
                    output.Add(datum);
                }
            }
            return containsChannel;
        }



        //判断余下的计算表达式是否有 BracketOperator 或者  ChannelOperator
        public bool ChannelExistToNextLowPriority(ArrayList input) {

            Object nextNode = null;
            bool flag = false;
            for (int j = 0; j < input.Count; j++) {
                if (input.Count > 0 && input.Count > j) {
                    nextNode = input[j];
                    // The scan ends at the first low-priority operator. Other binary operators are
                    // skipped, so only the current high-priority run is checked.
                    if (nextNode.GetType().ToString() == "ConditionalChanCalc.BinaryOperator") {
                        if (((BinaryOperator)nextNode).IsLowPriority())
                            break;
						continue;
                    }
                    // Example: [3,*,Ch1,+,4] gives true. [3,+,Ch1] gives false, because the scan
                    // stops at + before reaching the channel.
                    if ((input[j].GetType().ToString() == "ConditionalChanCalc.BracketOperator" || input[j].GetType().ToString() == "ConditionalChanCalc.ChannelOperator")) {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;

        }
       
        /// <summary>
        /// Cuts off the leading constant run and evaluates it with Calculate. The run ends at a
        /// low-priority operator, at a binary operator followed by a bracket or channel, or at a
        /// logic or and/or operator. The token that stops the run stays in input for the caller.
        /// </summary>
        public float CalculateToNextLowPriorityOrBracket(ArrayList input) {
            ArrayList newList = new ArrayList();
            Object datum = null;
            while (input.Count > 0) {
                datum = input[0];
                // Example: [3,*,4,*,(,...] collects 3,*,4 and returns 12, leaving [*,(,...].
                if (datum.GetType().ToString() == "ConditionalChanCalc.BinaryOperator" && (((BinaryOperator)datum).IsLowPriority() || input[1].GetType().ToString() == "ConditionalChanCalc.BracketOperator" || input[1].GetType().ToString() == "ConditionalChanCalc.ChannelOperator") || datum.GetType().ToString() == "ConditionalChanCalc.LogicOperator" || datum.GetType().ToString() == "ConditionalChanCalc.AndOrOperator") {
                    break;
                }
                input.RemoveAt(0);
                newList.Add(datum);
            }
            return Calculate(newList);
        }
        /// <summary>
        /// Expects the open bracket to have been consumed already. It returns the group's contents
        /// and leaves input just past the matching close. For example, [1,+,(,2,),),*,3] returns
        /// [1,+,(,2,)] and leaves [*,3].
        /// </summary>
        public ArrayList CreateNewListForBracket1(ArrayList input) {
            ArrayList newList = new ArrayList();
            int bracketCount = 1;
            Object datum = null;
            while (bracketCount > 0) {
                datum = input[0];
                input.RemoveAt(0);

                if (datum.GetType().ToString() == "ConditionalChanCalc.BracketOperator") {
                    if (((BracketOperator)datum).IsOpenBracket()) {
                        bracketCount++;
                    } else {
                        bracketCount--;
                    }
                }
                if (bracketCount > 0) {
                    newList.Add(datum);
                }
            }
            return newList;
        }
       
       
        /// <summary>
        /// True as soon as any LogicOperator or AndOrOperator appears anywhere in the list;
        /// brackets are not taken into account.
        /// </summary>
        private bool containsLogicalOperator(ArrayList input) {
            bool contains = false;
            for (int j = 0; j < input.Count; j++) {
                if (input[j].GetType().ToString() == "ConditionalChanCalc.LogicOperator" || input[j].GetType().ToString() == "ConditionalChanCalc.AndOrOperator") {
                    contains = true;
                    break;
                }
            }
            return contains;
        }
        /// <summary>
        /// Appends the rest of input, as text, to an already-rendered prefix such as a channel name
        /// or bracket group. Constant operands are folded into single numbers, and the method
        /// recurses on the growing prefix while multiplication chains continue.
        /// </summary>
        private Object FirstPartIsChannelOrBrackets(string chanOrBrackets, ArrayList input) {
            Object nextNode = input[0];
            if (nextNode.GetType().ToString() == "ConditionalChanCalc.BinaryOperator") {

                BinaryOperator nextOper = (BinaryOperator)nextNode;
                input.RemoveAt(0);
                if (input[0].GetType().ToString() == "System.Single") {
                    float nextf = (float)input[0];

                    // When the number is the last token, its sign is merged into the operator. For
                    // example, "Ch1" with - and -2 gives "Ch1+2", and with + and -2 gives "Ch1-2".
                    // Any other operator keeps the negative number in parentheses, as "Ch1*(-2)".
                    if (input.Count == 1) {
                        if (nextf >= 0) {
                            return chanOrBrackets + nextOper.Oper + nextf;
                        } else {
                            if (nextOper.Oper.Equals("+"))
                                return chanOrBrackets + nextf;
                            else if (nextOper.Oper.Equals("-"))
                                return chanOrBrackets + "+" + (0.0f - nextf);
                            else
                                return chanOrBrackets + nextOper.Oper + "(" + nextf + ")";
                        }
                    } else {

                        if (nextOper.IsLowPriority()) {
                            if (nextOper.Oper.Equals("+")) {
                                string nextStr = evaluateExpressionExp(input).ToString();
                                // If the rendered remainder already starts with a minus sign, the
                                // "+" is left out, so the result reads "Ch1-3" rather than
                                // "Ch1+-3".
                                if (nextStr[0] == '-') {
                                    return chanOrBrackets + nextStr;
                                } else {
                                    return chanOrBrackets + nextOper.Oper + nextStr;
                                }
                            } else {
                                // Any low-priority operator other than "+" is handled as
                                // subtraction. The operator's Oper is set to "+" on the shared
                                // object and the first operand is negated, so "Ch1 - 2 + 3"
                                // continues as "Ch1 +" followed by [-2,+,3].
                                nextOper.Oper = "+";
                                input.RemoveAt(0);
                                input.Insert(0, 0.0f - nextf);
                                string nextStr = evaluateExpressionExp(input).ToString();
                                if (nextStr[0] == '-') {
                                    return chanOrBrackets + nextStr;
                                } else {
                                    return chanOrBrackets + nextOper.Oper + nextStr;
                                }
                            }
                        } else {
                            // For "*", the constant run is folded into one number, which is
                            // wrapped in parentheses if negative. Example: "Ch1" with [*,2,*,3]
                            // gives "Ch1*6".
                            if (nextOper.Oper.Equals("*")) {
                                float f = CalculateToNextLowPriorityOrBracket(input);
                                string str = f.ToString();
                                if (f < 0) {
                                    str = "(" + str + ")";
                                }
                                if (input.Count == 0) {
                                    return chanOrBrackets + nextOper.Oper + str;
                                } else {
                                    return FirstPartIsChannelOrBrackets(chanOrBrackets + nextOper.Oper + str, input);
                                }
                            } else {
                                // Any other high-priority operator is rewritten as multiplication
                                // by the reciprocal. "Ch1 / 4" gives "Ch1*0.25", and a zero
                                // divisor yields float infinity rather than an exception.
                                input.RemoveAt(0);
                                input.Insert(0, 1 / nextf);
                                float f = CalculateToNextLowPriorityOrBracket(input);
                                string str = f.ToString();
                                if (f < 0) {
                                    str = "(" + str + ")";
                                }
                                if (input.Count == 0) {
                                    return chanOrBrackets + "*" + str;
                                } else {
                                    return FirstPartIsChannelOrBrackets(chanOrBrackets + "*" + str, input);
                                }

                            }
                        }



                    }


                } else if (input[0].GetType().ToString() == "ConditionalChanCalc.BracketOperator") {

                    // A bracket group after the operator is passed whole, brackets included, to
                    // evaluateExpressionExp.
                    return chanOrBrackets + nextOper.Oper + evaluateExpressionExp(input);
                } else if (input[0].GetType().ToString() == "ConditionalChanCalc.UniaryOperator") {
                    UniaryOperator op = (UniaryOperator)input[0];
                    input.RemoveAt(0);
                    return chanOrBrackets + nextOper.Oper + op.Oper + evaluateExpressionExp(input);

                } else if (input[0].GetType().ToString() == "ConditionalChanCalc.ChannelOperator") {
                    // A channel that is the last token is appended by name directly.
                    if (input.Count == 1) {
                        return chanOrBrackets + nextOper.Oper + ((ChannelOperator)input[0]).Oper;
                    }
                    return chanOrBrackets + nextOper.Oper + evaluateExpressionExp(input);
                } else {
                    // Any other token after a binary operator throws, with the message taken from
                    // the language table.
                    throw new Exception(Navigator6000.MainForm.LangCVT[40]);
                }

            } else if (nextNode.GetType().ToString() == "ConditionalChanCalc.LogicOperator") {

                // A comparison's right side runs up to the next and/or operator. Anything after
                // that is joined with the and/or operator's text and rendered as well.
                input.RemoveAt(0);
                ArrayList elements = CreateNewListForAndOrOperator(input);
                Object rightP = evaluateExpressionExp(elements);
                if (input.Count == 0) {
                    return chanOrBrackets + ((LogicOperator)nextNode).Oper + rightP.ToString();
                } else {
                    // Whatever stops CreateNewListForAndOrOperator is an AndOrOperator, so this
                    // cast holds whenever tokens remain.
                    AndOrOperator oper = (AndOrOperator)input[0];
                    input.RemoveAt(0);
                    return chanOrBrackets + ((LogicOperator)nextNode).Oper + rightP.ToString() + oper.Oper + evaluateExpressionExp(input);
                }

            } else {

                // Any other leading token is cast to AndOrOperator; a token of another type fails
                // the cast with an exception.
                input.RemoveAt(0);
                return chanOrBrackets + ((AndOrOperator)nextNode).Oper + evaluateExpressionExp(input);
            }
        }
        /// <summary>
        /// Moves tokens into a new list until the first logic or and/or operator, which stays at
        /// the head of input.
        /// </summary>
        private ArrayList GetElementsToNextLogicalOperator(ArrayList input) {
            Object datum = null;
            ArrayList newList = new ArrayList();
            while (input.Count > 0) {
                datum = input[0];
                if (datum.GetType().ToString() == "ConditionalChanCalc.LogicOperator" || datum.GetType().ToString() == "ConditionalChanCalc.AndOrOperator") {
                    break;
                }
                input.RemoveAt(0);
                newList.Add(datum);
            }
            return newList;
        }
        /// <summary>
        /// Moves tokens into a new list until the first and/or operator, which stays at the head of
        /// input. On a list with none, it empties input.
        /// </summary>
        private ArrayList GetElementsToNextAndOrOperator(ArrayList input) {
            ArrayList newList = new ArrayList();
            Object datum = null;
            while (input.Count > 0) {
                datum = input[0];
                if (datum.GetType().ToString() == "ConditionalChanCalc.AndOrOperator") {
                    break;
                }
                input.RemoveAt(0);
                newList.Add(datum);
            }
            return newList;
        }
        /// <summary>
        /// Replaces, in place, each bracket group that holds no channel or logic token with its
        /// numeric value. Groups that do hold one are kept with their brackets, and their contents
        /// are processed recursively. For example, [2,*,(,3,+,4,),+,Ch1] becomes [2,*,7,+,Ch1], and
        /// (Ch1+(1+2)) becomes (Ch1+3).
        /// </summary>
        public ArrayList ProcessBracketsWithNoChannel(ArrayList input) {
            int j = 0;
            while (j < input.Count) {
                if (input[j].GetType().ToString() == "ConditionalChanCalc.BracketOperator" && ((BracketOperator)input[j]).IsOpenBracket()) {

                    input.RemoveAt(j);
                    ArrayList newList = new ArrayList();
                    // The open bracket was removed just above, and this call removes the group
                    // through its matching close. Either way, j now points where the group began.
                    bool isChannelContained = CreateNewListForBracket(input, newList, j);
                    if (!isChannelContained) {
                        float floatValue = Calculate(newList);
                        input.Insert(j, floatValue);
                        j++;
                    } else {
                        input.Insert(j, new BracketOperator("("));
                        j++;
                        // The recursion returns newList itself, so newList.Count is the length of
                        // the processed contents. That leaves j on the reinserted ")", which the
                        // next pass steps over.
                        input.InsertRange(j, ProcessBracketsWithNoChannel(newList));
                        j = j + newList.Count;
                        input.Insert(j, new BracketOperator(")"));
                    }
                } else {
                    j++;
                }
            }
            return input;
        }
        /// <summary>
        /// Replaces each unary operator that is directly followed by a number with its result. A
        /// unary operator before a bracket is left alone. Running this after
        /// ProcessBracketsWithNoChannel also folds unary calls on constant brackets, because those
        /// brackets have already become numbers.
        /// </summary>
        public ArrayList ProcessUniaryWithNoChannel(ArrayList input) {
            int j = 0;
            while (j < input.Count) {
                if (input[j].GetType().ToString() == "ConditionalChanCalc.UniaryOperator") {
                    UniaryOperator oper = (UniaryOperator)input[j];
                    // A unary operator must not be the last token, since its argument is read at j
                    // + 1.
                    if (input[j + 1].GetType().ToString() == "System.Single") {
                        float calculated = oper.Calculate((float)input[j + 1]);
                        input.RemoveAt(j);
                        input.RemoveAt(j);
                        input.Insert(j, calculated);
                        j++;
                    } else {
                        j++;
                    }
                } else {
                    j++;
                }
            }
            return input;
        }
        /// <summary>
        /// Evaluates a list that may contain channels. The result is a float when everything folds
        /// to a number; otherwise it is a string in which constant runs appear as numbers and
        /// channels by name.
        /// </summary>
        public Object CalculateWithChExp(ArrayList input) {
            int j = 0;
            Object datum = input[j];
            input.RemoveAt(j);
            // A single remaining token is returned as text: a channel's Oper, or otherwise its
            // ToString(), so a lone number comes back as a string, not a float.
            if (input.Count == 0) {
                if (datum.GetType().ToString() == "ConditionalChanCalc.ChannelOperator") {
                    return ((ChannelOperator)datum).Oper;
                } else {
                    return datum.ToString();
                }
            }
            if (datum.GetType().ToString() == "System.Single") {

                //datum 现在开始就是 float类型  
                float f1 = (float)datum;

                if (input.Count == 0) {
                    return f1;
                } else {

                    // As in Calculate, a number must be followed by a BinaryOperator.
                    BinaryOperator expOper = (BinaryOperator)input[j];
                    input.RemoveAt(j);
                    Object nextNode = input[j];
                    if (nextNode.GetType().ToString() == "System.Single") {

                        if (expOper.IsLowPriority()) {
                            // The fold goes ahead only if no channel or bracket appears before the
                            // next low-priority operator. Example: [2,+,3,*,4,+,Ch1] folds 3*4
                            // into 14 and then gives "14+Ch1". [2,+,3,*,Ch1] gives "2+3*Ch1".
                            bool isChannelExist = ChannelExistToNextLowPriority(input);
                            if (!isChannelExist) {
                                float cal = expOper.Calculate(f1, CalculateToNextLowPriorityOrBracket(input));
                                if (input.Count == 0) {
                                    return cal;
                                } else {
                                    input.Insert(j, cal);
                                    return CalculateWithChExp(input);
                                }
                            } else {
                                // The float plus a string gives string concatenation, so from here
                                // on the result is text.
                                return f1 + expOper.Oper + CalculateWithChExp(input);
                            }
                        } else {
                            float f2 = (float)nextNode;
                            input.RemoveAt(j);

                            float cal = expOper.Calculate(f1, f2);
                            if (input.Count == 0) {
                                return cal;
                            } else {
                                input.Insert(j, cal);
                                return CalculateWithChExp(input);
                            }
                        }

                    } else if (nextNode.GetType().ToString() == "ConditionalChanCalc.UniaryOperator") {

                        // Both the unary operator and the token after it, which is taken to be an
                        // open bracket, are removed before the group is cut out.
                        UniaryOperator u = (UniaryOperator)nextNode;
                        input.RemoveAt(j);
                        input.RemoveAt(j);

                        ArrayList uniaryP = CreateNewListForBracket1(input);
                        if (input.Count == 0) {
                            return f1.ToString() + expOper.Oper + u.Oper + "(" + CalculateWithChExp(uniaryP) + ")";
                        } else {
                            return FirstPartIsChannelOrBrackets(f1.ToString() + expOper.Oper + u.Oper + "(" + CalculateWithChExp(uniaryP) + ")", input);
                        }
                    } else if (nextNode.GetType().ToString() == "ConditionalChanCalc.BracketOperator") {

                        input.RemoveAt(j);
                        ArrayList brators = CreateNewListForBracket1(input);
                        if (input.Count == 0) {
                            return f1.ToString() + expOper.Oper + "(" + CalculateWithChExp(brators) + ")";
                        } else {
                            return FirstPartIsChannelOrBrackets(f1.ToString() + expOper.Oper + "(" + CalculateWithChExp(brators) + ")", input);
                        }
                    } else {
                        // A channel that is the last token is appended by name directly. Otherwise
                        // the rest is rendered by recursion.
                        if (input.Count == 1) {
                            return f1.ToString() + expOper.Oper + ((ChannelOperator)input[0]).Oper;
                        }
                        return f1.ToString() + expOper.Oper + CalculateWithChExp(input).ToString();
                    }
                }

            } else {
                if (datum.GetType().ToString() == "ConditionalChanCalc.UniaryOperator") {
                    // For a leading unary operator, the next token is dropped as an open bracket,
                    // and the group's contents are rendered inside the function call.
                    input.RemoveAt(j);
                    ArrayList brators = CreateNewListForBracket1(input);
                    if (input.Count == 0) {
                        return ((UniaryOperator)datum).Oper + "(" + CalculateWithChExp(brators) + ")";
                    } else {
                        return FirstPartIsChannelOrBrackets(((UniaryOperator)datum).Oper + "(" + CalculateWithChExp(brators) + ")", input);
                    }
                } else if (datum.GetType().ToString() == "ConditionalChanCalc.BracketOperator") {
                    // A leading open bracket has already been removed as datum, so the group can
                    // be cut out directly.
                    ArrayList brators = CreateNewListForBracket1(input);
                    if (input.Count == 0) {
                        return "(" + CalculateWithChExp(brators) + ")";
                    } else {
                        return FirstPartIsChannelOrBrackets("(" + CalculateWithChExp(brators) + ")", input);
                    }
                } else if (datum.GetType().ToString() == "ConditionalChanCalc.BinaryOperator") {
                    // A leading minus before a channel is kept as text, as "-Ch1...". Before
                    // anything else it becomes 0 - x, as in Calculate.
                    if (((BinaryOperator)datum).Oper == "-") {
                        if (input[0].GetType().ToString() == "ConditionalChanCalc.ChannelOperator") {
                            input.Insert(0, datum);
                            return FirstPartIsChannelOrBrackets("", input);
                        } else {
                            input.Insert(0, datum);
                            input.Insert(0, 0.0f);
                            return CalculateWithChExp(input);
                        }
                    }
                }
                // Any remaining leading token is cast to ChannelOperator, and its name becomes the
                // prefix for FirstPartIsChannelOrBrackets.
                return FirstPartIsChannelOrBrackets(((ChannelOperator)datum).Oper, input);
            }
        }
        /// <summary>
        /// Cuts off the tokens before the next low-priority operator that lies outside brackets,
        /// and evaluates them. Example: [3,*,(,1,+,2,),-,4] evaluates 3*(1+2) = 9 and leaves [-,4].
        /// </summary>
        public float CalculateToNextLowPriority(ArrayList input) {
            ArrayList newList = new ArrayList();
            int countBracket = 0;
            Object datum = null;
            while (input.Count > 0) {
                datum = input[0];
                // 过滤括号，主要是加法与乘法的结合。
                if (datum.GetType().ToString() == "ConditionalChanCalc.BracketOperator") {
                    if (((BracketOperator)datum).IsOpenBracket()) {
                        countBracket++;
                    } else {
                        countBracket--;
                    }
                }
                // Only operators at bracket depth zero end the run, so a low-priority operator
                // inside parentheses stays part of the operand.
                if (datum.GetType().ToString() == "ConditionalChanCalc.BinaryOperator" && ((BinaryOperator)datum).IsLowPriority() && countBracket == 0) {
                    break;
                }
                input.RemoveAt(0);
                newList.Add(datum);
            }
            return Calculate(newList);
        }
        /// <summary>
        /// Behaves exactly like GetElementsToNextAndOrOperator: it returns the tokens before the
        /// first and/or operator and leaves that operator in input.
        /// </summary>
        public ArrayList CreateNewListForAndOrOperator(ArrayList input) {
            ArrayList newList = new ArrayList();
            Object datum = null;
            while (input.Count > 0) {
                datum = input[0];
                if (datum.GetType().ToString() == "ConditionalChanCalc.AndOrOperator") {
                    break;
                }
                input.RemoveAt(0);
                newList.Add(datum);
            }
            return newList;
        }
        /// <summary>
        /// When Tested is set, the current formulas are saved without a prompt. Otherwise, if any
        /// value differs from what the Point already stores, the user is asked whether to discard
        /// the changes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            bool isSame=false ;
            bool isSec = false;
            if (Tested)
            {
                isSec         =true ; 
            }
            else 
            {
               // isSame is set to true when a value differs from the stored one. Six pairs are
               // checked: the three simplified results and the three text boxes.
               if (SimplifiedConditionExpression !=
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalCondition)
               {
                   isSame=true;             
               }
               if (SimplifiedFalseFormula !=
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalFalse)
               {
                   isSame = true;   
               }
               if (SimplifiedTrueFormula !=
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalTrue)
               {
                   isSame = true;   
               }
               if (conditionBox.Text != 
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceCondition)
               {
                   isSame = true; 
               }
               if (trueFormulaBox.Text != 
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceTrue)
               {
                   isSame = true;       
               }
               if (falseFormulaBox.Text != 
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceFalse)
               {
                   isSame = true;
               }

               if (isSame)
               {
                   MessageBoxButtons Buttons = MessageBoxButtons.YesNo;
                   string strCaption = "Warning";
                   DialogResult Result;


                   // Answering No keeps the formulas, and they are saved below; answering Yes
                   // discards them.
                   Result = MessageBox.Show("Formula must be calculated in Test menu. " +
                           "Discard the formula?", strCaption, Buttons,
                           MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                   if (Result == DialogResult.No)
                   {
                       isSec = true; 
                   }
                   else
                   {
                       isSec = false;  
                   }
               }
               else
               {
                   isSec = true; 
               }
            }
          

            // Saving clears Type and writes both the simplified results and the source texts.
            if (isSec)
            {
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.Type = "";
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalCondition = SimplifiedConditionExpression.ToString();
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalFalse = SimplifiedFalseFormula.ToString();
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalTrue = SimplifiedTrueFormula.ToString();

                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceCondition = conditionBox.Text;
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceFalse = falseFormulaBox.Text;
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceTrue = trueFormulaBox.Text;
            }
            else
            {
                // On discard, only the Final fields are cleared; the Source texts already stored
                // are kept.
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalCondition = "";
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalFalse = "";
                Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalTrue = "";
            }

        }

        /// <summary>
        /// Writes the same fields as the saving branch of btnExit_Click, with no test check and no
        /// prompt.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e) {
            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.Type = "";
            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalCondition =
                          SimplifiedConditionExpression.ToString();
            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalFalse =
                SimplifiedFalseFormula.ToString();
            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.FinalTrue =
                SimplifiedTrueFormula.ToString();

            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceCondition =
                conditionBox.Text;
            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceFalse =
                falseFormulaBox.Text;
            Navigator6000.MainForm.DataChart.Channels.Channel[ChanIndex].Point.SourceTrue =
                trueFormulaBox.Text;
        }

        /// <summary>
        /// Language Function
        /// </summary>
        public void ConditionalChanCalcChangeLanguage()
        {
            try
            {
                // The FileStream is opened with FileShare.Read, so the StreamReader below can open
                // the same file for reading at the same time.
                FileStream aFile = new FileStream(Navigator6000.MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(Navigator6000.MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                int nInletIndex = 1;
                string cTemp;

                while ((cTemp = sr.ReadLine()) != null)
                {
                    string[] str;
                    string str1 = "";
                    // A blank line from 102 onward still counts as a line but skips the switch. A
                    // row with fewer columns than LanguageSelected needs throws, and that ends the
                    // loading.
                    if (nInletIndex >= 102)
                    {
                        if (cTemp == "")
                        {
                            nInletIndex++;
                            continue;
                        }
                        str = cTemp.Split(',');
                        str1 = str[Navigator6000.MainForm.m_LanguageS.LanguageSelected];
                    }
                    switch (nInletIndex)
                    {
                        case 102:
                            {
                                this.btnBkspace.Text = str1;
                                break;
                            }
                        case 115:
                            {
                                this.btnCtl.Text = str1;
                                break;
                            }
                        case 425:
                            {
                                this.checkBoxFormula.Text = str1;
                                break;
                            }
                        case 427:
                            {
                                this.logiclabel.Text = str1;
                                break;
                            }

                        case 426:
                            {
                                break;
                            }


                        default: break;

                    }
                    nInletIndex++;

                    if (nInletIndex >= 428)
                        break;
                }
                // These closes run only when no exception occurred earlier in the try block.
                if (aFile != null)
                {
                    aFile.Close();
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

    }
}
