/*
 * Decides for each operator, function and channel key whether its token may be inserted into the
 * formula being built, and passes accepted tokens to Update. Every handler reads formulaBox.Text
 * and judges the single character left of the insertion point. That point is
 * formula[ResultStartPosition - 1] for an ordinary formula, or formula[FunctionStartPosition - 1]
 * when FuntionLabel is set and a function body is being edited. Most handlers first drop the key
 * when checkBoxFormula is checked and DefineFunct is false. Digits, X, Y, Z, I, J, K and ')' serve
 * as an operand end that the binary operators need before them, while function names need '(' or
 * an operator before them.
 */
using System;
using System.Windows.Forms;

namespace ChannelCalc
{
	public partial class ChanCalcForm : UserControl
	{
        /// <summary>
        /// Accepts a decimal point only when it would extend a run of digits that has no point yet.
        /// In checkbox formula mode, or while panelTest is shown, none of the checks below apply
        /// and the point goes straight to Update.
        /// </summary>
        private void btnDec_Click(object sender, EventArgs e)
        {
            // While panelTest is visible the checkbox does not matter; while it is hidden, a
            // checked checkBoxFormula alone is enough to take this shortcut.
            if ((checkBoxFormula.Checked == true && panelTest.Visible == false) || panelTest.Visible == true)
            {
                this.Update(".");
                return;
            }

            string formula = formulaBox.Text;

            if (FuntionLabel == null)      //for normal formula
            {
                // An empty formula or an insertion position at the start leaves nothing for the
                // point to follow, and would make the index below -1.
                if (formula.Length == 0 || ResultStartPosition == 0)
                    return;

                // A point must follow a digit; after an operator, a bracket or a variable letter
                // it is dropped.
                if (Char.IsDigit(formula[ResultStartPosition - 1]) == false)
                    return;

                // A channel token is 'C' plus two digits, so a 'C' three places back means the
                // last two digits belong to that token. For "C01" with the position at 3,
                // formula[0] is 'C' and the key is refused.
                if (formula.Length >= 3 && ResultStartPosition >= 3)
                    if (formula[ResultStartPosition - 3] == 'C')
                        return;             //prohibit the decimal point after cost slect

                // Walks left through the current digit run, and the first non-digit ends the
                // number. For "3+12" the walk sees 2, 1, then '+' and stops, so the point is
                // added; for "12.5" it meets '.' and returns.
                for (int i = ResultStartPosition - 1; i >= 0; i--)
                {
                    if (formula[i] == '.')
                        return;      //Can't input two decimal points, but can input the first decimal point

                    if (Char.IsDigit(formula[i]) == false)
                        break;
                }

                if (Char.IsDigit(formula[ResultStartPosition - 1]) == true)
                    this.Update(".");
            }
            else           //for function
            {
                // Inside a function body the same rules are measured from FunctionStartPosition,
                // and a formula of exactly three characters is treated as a body with nothing
                // entered, so no point goes in.
                if (formula.Length == 3)
                    return;

                if (Char.IsDigit(formula[FunctionStartPosition - 1]) == false)
                    return;

                if (formula[FunctionStartPosition - 3] == 'C')
                    return;             //prohibit the decimal point after cost slect

                // Same backward scan as the ordinary branch, starting from the function insertion
                // position.
                for (int i = FunctionStartPosition - 1; i >= 0; i--)
                {
                    if (formula[i] == '.')
                        return;      //Can't input two decimal points, but can input the first decimal point

                    if (Char.IsDigit(formula[i]) == false)
                        break;
                }

                if (Char.IsDigit(formula[FunctionStartPosition - 1]) == true)
                    this.Update(".");
            }
        }
		/// <summary>
		/// Serves any button wired to it and tells "=" apart from every other caption by the
		/// sender's Text. While a function body is being edited, the handler does nothing at all.
		/// </summary>
		private void btnEq_Click(object sender, System.EventArgs e)
		{
			if(FuntionLabel!=null)
				return;

			// The sender is cast to Button, so attaching this handler to a control of another type
			// would throw InvalidCastException.
			Button btn=(Button)sender;
			if(btn.Text=="=")
			{
				string formula=formulaBox.Text;
				// "=" is accepted only directly after a lone channel token at the very start, such
				// as "C03" with the position at 3; anywhere else it is dropped.
				if(ResultStartPosition==3 && formula[0]=='C')  //Cost slect can be follow by "="
					this.Update("=");
				else
					return;
			}
			else
			{
				// Any other caption inserts a minus for the channel box, but only with
				// ChannelBoxPosition at 0, so the sign can only lead the value.
				if(ChannelBoxPosition!=0)
					return;

				// A '-' already present anywhere in ChannelTextBox blocks the key, so pressing it
				// again on "-5" leaves the text unchanged.
				for(int i=0;i<ChannelTextBox.Text.Length;i++)
				{
					if(ChannelTextBox.Text[i]=='-')  //only one negative
						return;
				}

				this.Update("-");
			}
		}
        /// <summary>
        /// Division is inserted only after an operand end: a digit, one of X, Y, Z, I, J, K, or
        /// ')'.
        /// </summary>
        private void btnDiv_Click(object sender, System.EventArgs e)
		{
            // In checkbox formula mode without DefineFunct this key does nothing.
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
                // An empty formula has no left operand to divide.
                if (formula == "")
                    return;

                //Cannot put in here or when did waveform calculations announced: Reference waveform is divided by 0
                if (formula == "0")
                    return;

				// After "(4+" the '+' is not an operand end, so '/' is dropped; after "(4" the '4'
				// is a digit and '/' goes in.
				if(ResultStartPosition>=1 && Char.IsDigit(formula[ResultStartPosition-1])==false
					 && formula[ResultStartPosition-1]!='X' && formula[ResultStartPosition-1]!='Y' && formula[ResultStartPosition-1]!='Z'
					 && formula[ResultStartPosition-1]!='I' && formula[ResultStartPosition-1]!='J' && formula[ResultStartPosition-1]!='K'
					 && formula[ResultStartPosition-1]!=')')
					return;  //e.g. .3/,if the divisor and multiplicand is empty, sign "/" cannot input.
					
					this.Update("/");
				
			}		
			else
			{
                // A three-character function formula counts as an empty body and has nothing to
                // divide.
                if (formula.Length == 3)        //e.g. f1()
                    return;
				// A digit, variable letter or ')' before the function insertion position lets '/'
				// in; any other character leaves the key ignored.
				if(Char.IsDigit(formula[FunctionStartPosition-1]) == true)
					this.Update("/");
				else if(formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' ||   
						  formula[FunctionStartPosition-1]=='Z' || formula[FunctionStartPosition-1]=='I' ||
						  formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K' ||
						  formula[FunctionStartPosition-1]==')')
					this.Update("/");
			}
		}
        /// <summary>
        /// Opens a bracket at the start of a formula or after any character except a digit or ')',
        /// so "3(" and ")(" are never produced.
        /// </summary>
        private void btnOpenB_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				// An empty formula, a lone "0" or a position at the start takes the bracket at
				// once, without inspecting any character.
				if((formula.Length==0||formula=="0"||ResultStartPosition==0))
				{
					this.Update("(");
					return;
				}

                if (ResultStartPosition >= 1)
                {
                    // A new bracket is refused directly after a closing one.
                    if (formula[ResultStartPosition - 1] == ')')
                        return;

                    // Any non-digit left of the position lets the bracket in, including an
                    // operator, '(' or a variable letter.
                    if (char.IsDigit(formula[ResultStartPosition - 1]) == false)
                        this.Update("(");
                }
			}
			else
			{
                // An empty function body, detected either by length or by position 3, takes the
                // bracket directly.
                if (formula.Length == 3 || FunctionStartPosition == 3)
                {
                    this.Update("(");
                    return;
                }

                // Positions 1 and 2 pass neither test, so nothing is inserted there.
                if (FunctionStartPosition >= 4)
                {
                    if (formula[FunctionStartPosition - 1] == ')')
                        return;

                    if (char.IsDigit(formula[FunctionStartPosition - 1]) == false)
                        this.Update("(");
                }
			}
		}
         /// <summary>
         /// Closes a bracket after an operand end. In an ordinary formula '(' also counts, so "()"
         /// can be typed there, while the function branch leaves '(' out of its list.
         /// </summary>
         private void btnCloseB_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				// An empty formula or a lone "0" has nothing to close.
				if(formula.Length==0||(formula.Length==1&&formula[0]=='0'))
					return;

                // The test needs a position above 1, so a position of exactly 1 never inserts ')',
                // even after a digit.
                if (ResultStartPosition > 1)
                {
                    if (Char.IsDigit(formula[ResultStartPosition - 1]) || formula[ResultStartPosition - 1] == ')' || formula[ResultStartPosition - 1] == '('
                              || formula[ResultStartPosition - 1] == 'X' || formula[ResultStartPosition - 1] == 'Y' || formula[ResultStartPosition - 1] == 'Z' 
                              || formula[ResultStartPosition - 1] == 'I' || formula[ResultStartPosition - 1] == 'J' || formula[ResultStartPosition - 1] == 'K')
                        this.Update(")");
                }
			}
			else
			{
                // An empty function body has nothing to close.
                if (formula.Length == 3 || FunctionStartPosition == 3)       //e.g. f1()
                    return;

                if (FunctionStartPosition > 1)
                {
                    if (Char.IsDigit(formula[FunctionStartPosition - 1]) || formula[FunctionStartPosition - 1] == ')'
                          || formula[FunctionStartPosition - 1] == 'X' || formula[FunctionStartPosition - 1] == 'Y' || formula[FunctionStartPosition - 1] == 'Z'
                          || formula[FunctionStartPosition - 1] == 'I' || formula[FunctionStartPosition - 1] == 'J' || formula[FunctionStartPosition - 1] == 'K')
                        this.Update(")");
                }
			}
		}
        /// <summary>
        /// Multiplication follows the same rule as division: an operand end must sit left of the
        /// position.
        /// </summary>
        private void btnMult_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				if(formula=="")
					return;
				
                //Cannot put in here or when did waveform calculations announced: Reference waveform is divided by 0
                if (formula == "0")
                    return;

				// For example "2*" refuses a second '*' because '*' is not an operand end, while
				// "2*X" accepts it.
				if(ResultStartPosition>=1 && Char.IsDigit(formula[ResultStartPosition-1])==false
					&& formula[ResultStartPosition-1]!='X' && formula[ResultStartPosition-1]!='Y' && formula[ResultStartPosition-1]!='Z'
					&& formula[ResultStartPosition-1]!='I' && formula[ResultStartPosition-1]!='J' && formula[ResultStartPosition-1]!='K'
					&& formula[ResultStartPosition-1]!=')')
					return;
					
					this.Update("*");
			}
			else
			{
				// A three-character function formula counts as an empty body and refuses '*'.
				if(formula.Length==3)
					return;
				if(Char.IsDigit(formula[FunctionStartPosition-1]) == true)
					this.Update("*");
				else if(formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || 
						  formula[FunctionStartPosition-1]=='Z' || formula[FunctionStartPosition-1]=='I' ||
						  formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K' ||
						  formula[FunctionStartPosition-1]==')')
					this.Update("*");
			}
		}
	    /// <summary>
	    /// Inserts "sqrt" at the start of a formula, or after '(' or one of + - * / = ^, and never
	    /// directly after an operand.
	    /// </summary>
	    private void btnSqrt_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				// An empty formula or a position at the start inserts at once.
				if(formula.Length==0||ResultStartPosition==0)
				{
					this.Update("sqrt");
					return;
				}
				// A single-character formula of "0" or "(" takes the function regardless of the
				// position.
				if(formula.Length==1)
				{
					if(formula[0]=='0' || formula[0]=='(')
					{
						this.Update("sqrt");
						return;
					}
				}

				// After "2+" the '+' permits "sqrt"; after "2" the key is dropped.
				if(ResultStartPosition>=1 && (formula[ResultStartPosition-1]=='(' || formula[ResultStartPosition-1]=='+' || 
					  formula[ResultStartPosition-1]=='-' || formula[ResultStartPosition-1]=='*' || formula[ResultStartPosition-1]=='/' || 
					  formula[ResultStartPosition-1]=='=' || formula[ResultStartPosition-1]=='^'))
						this.Update("sqrt");
			}
			else
			{
                // Only the position is tested for the empty body here, unlike sin, cos and tan,
                // which also accept a three-character formula.
                if (FunctionStartPosition==3)       //e.g. f1()
                {
                    this.Update("sqrt");
                    return;
                }

                // The function branch accepts the same preceding characters as the ordinary
                // branch, '=' included.
                if (FunctionStartPosition >= 4)
                {
                    if (formula[FunctionStartPosition - 1] == '(' || formula[FunctionStartPosition - 1] == '+' ||
                           formula[FunctionStartPosition - 1] == '-' || formula[FunctionStartPosition - 1] == '*' || formula[FunctionStartPosition - 1] == '/' ||
                           formula[FunctionStartPosition - 1] == '=' || formula[FunctionStartPosition - 1] == '^')
                        this.Update("sqrt");
                }
			}
		}
        /// <summary>
        /// Inserts "sin" under the same rules as btnSqrt_Click, except that inside a function body
        /// '=' before the position does not allow it.
        /// </summary>
        private void btnSin_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				if(formula.Length==0||ResultStartPosition==0)
				{
					this.Update("sin");
					return;
				}
				// A lone "0" or "(" is handled like an empty formula.
				if(formula.Length==1)
				{
					if(formula[0]=='0'||formula[0]=='(')
					{
						this.Update("sin");
						return;
					}
				}

				if(ResultStartPosition>=1 && (formula[ResultStartPosition-1]=='(' || formula[ResultStartPosition-1]=='+' || 
					formula[ResultStartPosition-1]=='-' || formula[ResultStartPosition-1]=='*' || formula[ResultStartPosition-1]=='/' || 
					formula[ResultStartPosition-1]=='=' || formula[ResultStartPosition-1]=='^'))
						this.Update("sin");
			}
			else
			{
                // Either a three-character formula or a position of 3 counts as the empty body and
                // takes "sin" directly.
                if (formula.Length == 3 || FunctionStartPosition == 3)       //e.g. f1()
                {
                    this.Update("sin");
                    return;
                }

                if (FunctionStartPosition >= 4)
                {
                    // '=' is absent from this list, so "sin" cannot follow '=' inside a function
                    // body.
                    if (formula[FunctionStartPosition - 1] == '(' || formula[FunctionStartPosition - 1] == '+' ||
                           formula[FunctionStartPosition - 1] == '-' || formula[FunctionStartPosition - 1] == '*' || formula[FunctionStartPosition - 1] == '/' ||
                           formula[FunctionStartPosition - 1] == '^')
                        this.Update("sin");
                }
			}
		}
        /// <summary>
        /// Minus serves two targets. In checkbox formula mode it signs the value in the focused
        /// constant box; otherwise it acts as subtraction or as a leading sign in formulaBox.
        /// </summary>
        private void btnMin_Click(object sender, System.EventArgs e)
		{
            string formula;

            if (checkBoxFormula.Checked == true && DefineFunct == false)
            {
                // In this mode the key works only while panelConst is shown.
                if (panelConst.Visible == false)   //only constant box click event
                    return;

                // The constant case reads the focused text box rather than formulaBox.
                formula = FocusedTextBox.Text;
                // An empty constant takes the sign at once.
                if (formula == "")
                {
                    Update("-");
                    return;
                }

                // Once the constant has text, the sign is allowed only at position 0 of that box.
                if (VariableStartPosition != 0)
                    return;

                // If the constant already starts with '-', neither return is taken, and control
                // falls through to the formulaBox checks below.
                if (formula[0] != '-')  //Can't input negative sign with a number exist
                {
                    Update("-");
                    return;
                }
            }

			// From here on, formula holds formulaBox.Text again, both for the ordinary path and
			// for the constant fall-through.
			formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				// An empty formula or a lone "0" takes a leading minus directly, which '+', '*'
				// and '/' refuse.
				if(formula==""||formula=="0")
				{
					this.Update("-");
					return;
				}

				// Elsewhere a minus needs an operand end on its left: after "5" it gives "5-",
				// after "5+" it is dropped.
				if(ResultStartPosition>=1 && Char.IsDigit(formula[ResultStartPosition-1])==false
				&& formula[ResultStartPosition-1]!='X' && formula[ResultStartPosition-1]!='Y' && formula[ResultStartPosition-1]!='Z'
				&& formula[ResultStartPosition-1]!='I' && formula[ResultStartPosition-1]!='J' && formula[ResultStartPosition-1]!='K'
				&& formula[ResultStartPosition-1]!=')')
					return;  // e.g . "(", cannot input sign "-"
					
					this.Update("-");
			}
			else
			{
                // A three-character function formula takes the minus as a leading sign.
                if (formula.Length == 3)        //e.g. -f1()
                {
                    this.Update("-");
                    return;
                }
                
                //Can input when expr with function
                if (formula.Length > 3 && Char.IsDigit(formula[FunctionStartPosition - 1]) == true)
                {
                    // A digit before the function insertion position allows subtraction; below, a
                    // variable letter, '(' or ')' also allows it, so the function branch permits a
                    // sign after '(' where the ordinary branch does not.
                    this.Update("-");
                    return;
                }

                //If there's function exist
                if (formula.Length > 3)
                    if (formula[FunctionStartPosition - 1] == 'X' || formula[FunctionStartPosition - 1] == 'Y' || formula[FunctionStartPosition - 1] == 'Z'
                        || formula[FunctionStartPosition - 1] == 'I' || formula[FunctionStartPosition - 1] == 'J' || formula[FunctionStartPosition - 1] == 'K'
                        || formula[FunctionStartPosition - 1] == '(' || formula[FunctionStartPosition - 1] == ')')  //e.g. (3-1
                        this.Update("-");
			}
		}
        /// <summary>
        /// Inserts '^' only after a digit or a variable letter. Unlike the other binary operators,
        /// ')' does not qualify, so "(2+3)^" cannot be typed.
        /// </summary>
        private void btnx2y_Click(object sender, System.EventArgs e)
		{
			if(checkBoxFormula.Checked==true && DefineFunct==false)
				return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				// An empty formula has no base for a power.
				if(formula.Length==0)
					return;
				
				// The whole test needs a character left of the position, so at position 0 nothing
				// is inserted.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1]) == true
					||formula[ResultStartPosition-1]=='X'||formula[ResultStartPosition-1]=='Y'||formula[ResultStartPosition-1]=='Z'
					||formula[ResultStartPosition-1]=='I'||formula[ResultStartPosition-1]=='J'||formula[ResultStartPosition-1]=='K'))
					this.Update("^");
			}
			else
			{
                // An empty function body has no base for a power.
                if (FunctionStartPosition == 3)        //e.g. f1()
                    return;

                if (FunctionStartPosition >= 4)
                {
                    if (Char.IsDigit(formula[FunctionStartPosition - 1]) == true
                        || formula[FunctionStartPosition - 1] == 'X' || formula[FunctionStartPosition - 1] == 'Y' || formula[FunctionStartPosition - 1] == 'Z'
                        || formula[FunctionStartPosition - 1] == 'I' || formula[FunctionStartPosition - 1] == 'J' || formula[FunctionStartPosition - 1] == 'K')
                        this.Update("^");
                }
			}
		}
        /// <summary>
        /// Inserts "cos" under exactly the same rules as btnSin_Click.
        /// </summary>
        private void btnCos_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				if(formula.Length==0||ResultStartPosition==0)
				{
					this.Update("cos");
					return;
				}
				if(formula.Length==1)
				{
					if(formula[0]=='0'||formula[0]=='(')
					{
						this.Update("cos");
						return;
					}
				}

                if (ResultStartPosition >= 1 && (formula[ResultStartPosition - 1] == '(' || formula[ResultStartPosition - 1] == '+' ||
                       formula[ResultStartPosition - 1] == '-' || formula[ResultStartPosition - 1] == '*' || formula[ResultStartPosition - 1] == '/' ||
                       formula[ResultStartPosition - 1] == '=' || formula[ResultStartPosition - 1] == '^'))
                    this.Update("cos");
			}
			else
			{
                // An empty function body, by length or by position, takes "cos" directly.
                if (formula.Length == 3 || FunctionStartPosition == 3)       //e.g. f1()
                {
                    this.Update("cos");
                    return;
                }

                if (FunctionStartPosition >= 4)
                {
                    // As with sin, '=' does not appear in the function-body list.
                    if (formula[FunctionStartPosition - 1] == '(' || formula[FunctionStartPosition - 1] == '+' ||
                           formula[FunctionStartPosition - 1] == '-' || formula[FunctionStartPosition - 1] == '*' || formula[FunctionStartPosition - 1] == '/' ||
                           formula[FunctionStartPosition - 1] == '^')
                        this.Update("cos");
                }
			}
		}
        /// <summary>
        /// '+' uses the same operand-end test as '/' and '*'.
        /// </summary>
        private void btnPlu_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				if(formula=="") //Unusual situation, checking incomplete parentheses, formula is "", but ResultStartPosition=3
					return;

                //Cannot put in here or when did waveform calculations announced: Reference waveform is divided by 0
                if (formula == "0")
                    return;

				// From "12" the '2' is a digit, so "12+" is accepted.
				if(ResultStartPosition>=1 && Char.IsDigit(formula[ResultStartPosition-1])==false
				&& formula[ResultStartPosition-1]!='X' && formula[ResultStartPosition-1]!='Y' && formula[ResultStartPosition-1]!='Z'
				&& formula[ResultStartPosition-1]!='I' && formula[ResultStartPosition-1]!='J' && formula[ResultStartPosition-1]!='K'
				&& formula[ResultStartPosition-1]!=')')
					return;  //e.g. (4+), cannot ouput "+" 
					
					this.Update("+");
			}
			else
			{
                // A three-character function formula counts as an empty body and refuses '+'.
                if (formula.Length == 3)        //e.g. f1()
                    return;

                if (Char.IsDigit(formula[FunctionStartPosition - 1]) == true)
                    this.Update("+");
                else if (formula[FunctionStartPosition - 1] == 'X' || formula[FunctionStartPosition - 1] == 'Y' || formula[FunctionStartPosition - 1] == 'Z'
                            || formula[FunctionStartPosition - 1] == 'I' || formula[FunctionStartPosition - 1] == 'J' || formula[FunctionStartPosition - 1] == 'K'
                            || formula[FunctionStartPosition - 1] == ')')
                    this.Update("+");
			}
		}
        /// <summary>
        /// In an ordinary formula "log" follows the sqrt rules. Inside a function body it has no
        /// empty-body shortcut: from position 3 up, the character left of the position must itself
        /// be '(' or one of + - * / = ^, with '=' accepted there unlike sin, cos and tan.
        /// </summary>
        private void btnLog_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				if(formula.Length==0||ResultStartPosition==0)
				{
					this.Update("log");
					return;
				}

				if(formula.Length==1)
				{
					if(formula[0]=='0'||formula[0]=='(')
					{
						this.Update("log");
						return;
					}
				}

                // After "2*" the '*' allows "log", and the method returns without reaching the
                // function test.
                if (ResultStartPosition >= 1 && (formula[ResultStartPosition - 1] == '(' || formula[ResultStartPosition - 1] == '+' ||
                       formula[ResultStartPosition - 1] == '-' || formula[ResultStartPosition - 1] == '*' || formula[ResultStartPosition - 1] == '/' ||
                       formula[ResultStartPosition - 1] == '=' || formula[ResultStartPosition - 1] == '^'))
                {
                    this.Update("log");
                    return;
                }
			}		
			else if(FunctionStartPosition>=3  && (formula[FunctionStartPosition-1]=='(' || formula[FunctionStartPosition-1]=='+' || 
				formula[FunctionStartPosition-1]=='-' || formula[FunctionStartPosition-1]=='*' || formula[FunctionStartPosition-1]=='/' || 
				formula[FunctionStartPosition-1]=='=' || formula[FunctionStartPosition-1]=='^'))
				this.Update("log");
		}
        /// <summary>
        /// Inserts "tan" with the same checks as btnSin_Click, except for the lower position bound
        /// in a function body.
        /// </summary>
        private void btnTan_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null)
			{
				if(formula.Length==0||ResultStartPosition==0)
				{
					this.Update("tan");
					return;
				}
				if(formula.Length==1)
				{
					if(formula[0]=='0'||formula[0]=='(')
					{
						this.Update("tan");
						return;
					}
				}

                if (ResultStartPosition >= 1 && (formula[ResultStartPosition - 1] == '(' || formula[ResultStartPosition - 1] == '+' ||
                       formula[ResultStartPosition - 1] == '-' || formula[ResultStartPosition - 1] == '*' || formula[ResultStartPosition - 1] == '/' ||
                       formula[ResultStartPosition - 1] == '=' || formula[ResultStartPosition - 1] == '^'))
                    this.Update("tan");
			}	
			else
			{
                // An empty function body, by length or by position, takes "tan" directly.
                if (formula.Length == 3 || FunctionStartPosition == 3)       //e.g. f1()
                {
                    this.Update("tan");
                    return;
                }

                // Checking starts from position 1 rather than 4 as in sin and cos. So positions 1
                // and 2 inside a function can still insert "tan" when the character before
                // qualifies.
                if (FunctionStartPosition >= 1)
                {
                    if (formula[FunctionStartPosition - 1] == '(' || formula[FunctionStartPosition - 1] == '+' ||
                           formula[FunctionStartPosition - 1] == '-' || formula[FunctionStartPosition - 1] == '*' || formula[FunctionStartPosition - 1] == '/' ||
                           formula[FunctionStartPosition - 1] == '^')
                        this.Update("tan");
                }
			}
		}

        // Can't input number when cursor move to location between two number or behind a "C" in normal formula, like: 1|2 
		private void btnC01_Click(object sender, System.EventArgs e)
		{
            // In checkbox formula mode without DefineFunct, channel keys do nothing.
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			// The ordinary branch tests ResultStartPosition. Otherwise the else-if below applies
			// the same character set to FunctionStartPosition, but only from position 3 upward.
			if(FuntionLabel==null) //normal formula
			{
				// A one-character formula other than "0" or "(" refuses the token at every
				// position, so "5" with the position at 0 still blocks it.
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

                if (ResultStartPosition >= 1)
                {
                    // A digit, '.' or variable letter on the left refuses the token, while ')' and
                    // operators do not.
                    if (Char.IsDigit(formula[ResultStartPosition - 1]) == true || formula[ResultStartPosition - 1] == '.'
                        || formula[ResultStartPosition - 1] == 'X' || formula[ResultStartPosition - 1] == 'Y' || formula[ResultStartPosition - 1] == 'Z'
                        || formula[ResultStartPosition - 1] == 'I' || formula[ResultStartPosition - 1] == 'J' || formula[ResultStartPosition - 1] == 'K')
                        return;
                }
			}
			else if(FunctionStartPosition>=3 && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
						||formula[FunctionStartPosition-1]=='X'||formula[FunctionStartPosition-1]=='Y'||formula[FunctionStartPosition-1]=='Z'
						||formula[FunctionStartPosition-1]=='I'||formula[FunctionStartPosition-1]=='J'||formula[FunctionStartPosition-1]=='K'))
                return;

			// Reached whenever no check refused, including a function insertion position below 3,
			// which is never tested.
			this.Update("C01");
		}
		/// <summary>
		/// Applies the same refusal checks as btnC01_Click and inserts "C02".
		/// </summary>
		private void bntC02_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				// Any single-character formula except "0" or "(" refuses the token.
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

                if (ResultStartPosition >= 1)
                {
                    if (Char.IsDigit(formula[ResultStartPosition - 1]) == true || formula[ResultStartPosition - 1] == '.'
                        || formula[ResultStartPosition - 1] == 'X' || formula[ResultStartPosition - 1] == 'Y' || formula[ResultStartPosition - 1] == 'Z'
                        || formula[ResultStartPosition - 1] == 'I' || formula[ResultStartPosition - 1] == 'J' || formula[ResultStartPosition - 1] == 'K')
                        return;
                }
			}
			else if(FunctionStartPosition>=3 && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X'||formula[FunctionStartPosition-1]=='Y'||formula[FunctionStartPosition-1]=='Z'
				||formula[FunctionStartPosition-1]=='I'||formula[FunctionStartPosition-1]=='J'||formula[FunctionStartPosition-1]=='K'))
				 return;

			// Reached when neither the ordinary nor the function test refused.
			this.Update("C02");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C03".
        /// </summary>
        private void bntC03_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

                // A position of 0 skips this test, so the token is inserted at the start of a
                // longer formula.
                if (ResultStartPosition >= 1 && (Char.IsDigit(formula[ResultStartPosition - 1]) == true || formula[ResultStartPosition - 1] == '.'
                    || formula[ResultStartPosition - 1] == 'X' || formula[ResultStartPosition - 1] == 'Y' || formula[ResultStartPosition - 1] == 'Z'
                    || formula[ResultStartPosition - 1] == 'I' || formula[ResultStartPosition - 1] == 'J' || formula[ResultStartPosition - 1] == 'K'))
                    return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X'||formula[FunctionStartPosition-1]=='Y'||formula[FunctionStartPosition-1]=='Z'
				||formula[FunctionStartPosition-1]=='I'||formula[FunctionStartPosition-1]=='J'||formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C03");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C04".
        /// </summary>
        private void bntC04_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// A token cannot be glued onto a number or variable, e.g. "3C04" or "XC04".
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X'||formula[FunctionStartPosition-1]=='Y'||formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C04");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C05".
        /// </summary>
        private void bntC05_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// After an operator such as '+', the token is accepted.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				|| formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C05");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C06".
        /// </summary>
        private void bntC06_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// After '.' the token is refused, so "2.C06" cannot be formed.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C06");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C07".
        /// </summary>
        private void btnC07_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// After ')' the token is not refused, since ')' is missing from this list.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C07");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C08".
        /// </summary>
        private void bntC08_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// Right after a previous token's digits, for example "C01", a second token is
				// refused.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C08");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C09".
        /// </summary>
        private void bntC09_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// After '(' the token is accepted.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			this.Update("C09");
		}
        /// <summary>
        /// Applies the same refusal checks as btnC01_Click and inserts "C10".
        /// </summary>
        private void bntC10_Click(object sender, System.EventArgs e)
		{
            if (checkBoxFormula.Checked == true && DefineFunct == false)
                return;

			string formula=formulaBox.Text;

			if(FuntionLabel==null) //normal formula
			{
				if(formula.Length==1 && formula[0]!='0' && formula[0]!='(')
					return;

				// After '^' or '*' the token is accepted, while after a digit it is dropped.
				if(ResultStartPosition>=1 && (Char.IsDigit(formula[ResultStartPosition-1])==true || formula[ResultStartPosition-1]=='.'
				   || formula[ResultStartPosition-1]=='X' || formula[ResultStartPosition-1]=='Y' || formula[ResultStartPosition-1]=='Z'
				   || formula[ResultStartPosition-1]=='I' || formula[ResultStartPosition-1]=='J' || formula[ResultStartPosition-1]=='K'))
					return;
			}
			else if(FunctionStartPosition>=3  && (Char.IsDigit(formula[FunctionStartPosition-1]) == true || formula[FunctionStartPosition-1]=='.'
				||formula[FunctionStartPosition-1]=='X' || formula[FunctionStartPosition-1]=='Y' || formula[FunctionStartPosition-1]=='Z'
				|| formula[FunctionStartPosition-1]=='I' || formula[FunctionStartPosition-1]=='J' || formula[FunctionStartPosition-1]=='K'))
                return;
					
			// The inserted token has three characters, matching the three-back 'C' test used by
			// btnDec_Click.
			this.Update("C10");
		}
	}
}
