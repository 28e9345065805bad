/*
 * Turns the calculator's on-screen keys into guarded insertions into the focused formula box, and
 * runs the conditional channel calculation. Each key handler checks the character just before the
 * caret (FormulaStartPosition) in FocusedFormulaBox. It refuses the key when that character would
 * give a malformed pair of tokens, and otherwise passes the token to Update. Focusing a variable
 * box clears FocusedFormulaBox, so the key handlers do nothing until a formula box has focus
 * again; they also ignore keys while checkBoxFormula is checked. btnCal_Click decides the
 * condition, evaluates the chosen true or false formula, and can write the value into a channel
 * box, recording success in Tested.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace ConditionalChanCalc
{
	public partial class ConditionalChanCalcForm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Inserts "log" only where a function may start: at the start of the box, after a lone '('
		/// or after a character that does not end an operand. With text "2+" and the caret at 2,
		/// the '+' before it passes and log goes in; with text "2" and the caret at 1, the digit
		/// blocks it.
		/// </summary>
		private void btnLog_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{													//focused formula is not null
					if(checkBoxFormula.Checked)				//when formula is chosen (formulabox)
						return;
					string Formula=FocusedFormulaBox.Text;		//string in the box is empty
					// With the caret at 0 nothing comes before it, so the function may open the
					// formula there whatever text follows.
					if (Formula.Length==0||FormulaStartPosition==0)
					{
						Update("log");
						return;
					}
					if(Formula.Length==1&&Formula[0]=='(')		//a single opening bracket may be followed by log
					{
						Update("log");
						return;
					}
					if(FormulaStartPosition>=1)
					{
						// Refuses when the character before the caret ends an operand: a digit,
						// '.', a variable letter X, Y, Z, I, J or K, or ')'. Anything else, such
						// as an operator or '(', lets the function in.
						if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='.')
							return;
					}
					Update("log");										
			}
		}

		/// <summary>
		/// Same rules as btnLog_Click, inserting "tan".
		/// </summary>
		private void btnTan_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{													//focused formula is not null
				if(checkBoxFormula.Checked)				//when formula is chosen (formulabox)
					return;
				string Formula=FocusedFormulaBox.Text;		//string in the box is empty
				if (Formula.Length==0||FormulaStartPosition==0)
				{
					Update("tan");
					return;
				}
				if(Formula.Length==1&&Formula[0]=='(')		//a single opening bracket may be followed by tan
				{
					Update("tan");
					return;
				}
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='.')
						return;
				}
				Update("tan");
			}
		}

		/// <summary>
		/// Inserts the channel name C01. Unlike the function keys, ')' before the caret is allowed
		/// here; only a digit, '.' or a variable letter blocks it. An empty box skips every check
		/// and goes straight to Update.
		/// </summary>
		private void btnC01_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				// A box holding a single character other than '(' refuses the channel wherever the
				// caret is, so text "5" with the caret at 0 is still refused; a lone "(" falls
				// through to the caret check.
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					// Putting a channel name straight after a digit, '.' or variable letter would
					// join two operands. For example, after "C01" the final '1' blocks a second
					// channel.
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C01");
			}

		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C02.
		/// </summary>
		private void btnC02_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C02");
			}
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C03.
		/// </summary>
		private void btnC03_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C03");
			}		
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C04.
		/// </summary>
		private void btnC04_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C04");
			}	

		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C05.
		/// </summary>
		private void btnC05_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C05");
			}	

		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C06.
		/// </summary>
		private void btnC06_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C06");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C07.
		/// </summary>
		private void btnC07_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C07");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C08.
		/// </summary>
		private void btnC08_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C08");
			}
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C09.
		/// </summary>
		private void btnC09_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C09");
			}
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C10.
		/// </summary>
		private void btnC10_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C10");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C11.
		/// </summary>
		private void btnC11_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C11");
			}
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C12.
		/// </summary>
		private void btnC12_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C12");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C13.
		/// </summary>
		private void btnC13_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C13");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C14.
		/// </summary>
		private void btnC14_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C14");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C15.
		/// </summary>
		private void btnC15_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C15");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C16.
		/// </summary>
		private void btnC16_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C16");
			}	
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C17.
		/// </summary>
		private void btnC17_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C17");
			}
		}

		/// <summary>
		/// Same guards as btnC01_Click, inserting C18.
		/// </summary>
		private void btnC18_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("C18");
			}	
		}

		/// <summary>
		/// Inserts '&gt;' only in the box whose FormulaBoxIndex is 0, and only after an operand:
		/// the character before the caret must be a digit, a variable letter or ')'. After "C03"
		/// the final '3' is a digit, so a comparison may follow a channel name; after "2." the '.'
		/// blocks it.
		/// </summary>
		private void btnGreater_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if (FormulaBoxIndex!=0)
					return;
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				// An empty box is refused, so an operator never opens a formula. With non-empty
				// text and the caret at 0, the check below is skipped and the operator is
				// inserted.
				if(Formula=="")
					return;
				if(FormulaStartPosition>=1)
				{
					if(!char.IsDigit(Formula[FormulaStartPosition-1])&&Formula[FormulaStartPosition-1]!='X'&&Formula[FormulaStartPosition-1]!='Y'&&Formula[FormulaStartPosition-1]!='Z'&&Formula[FormulaStartPosition-1]!='I'&&Formula[FormulaStartPosition-1]!='J'&&Formula[FormulaStartPosition-1]!='K'&&Formula[FormulaStartPosition-1]!=')')
						return;
				}
				Update(">");
			}	
		}

		/// <summary>
		/// Same rules as btnGreater_Click, inserting '&lt;'.
		/// </summary>
		private void btnLess_Click(object sender, System.EventArgs e)
		{
			if(FocusedFormulaBox!=null)
			{
				if(FormulaBoxIndex!=0)
					return;
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula=="")
					return;
				if(FormulaStartPosition>=1)
				{
					if(!char.IsDigit(Formula[FormulaStartPosition-1])&&Formula[FormulaStartPosition-1]!='X'&&Formula[FormulaStartPosition-1]!='Y'&&Formula[FormulaStartPosition-1]!='Z'&&Formula[FormulaStartPosition-1]!='I'&&Formula[FormulaStartPosition-1]!='J'&&Formula[FormulaStartPosition-1]!='K'&&Formula[FormulaStartPosition-1]!=')')
						return;
				}
				Update("<");
			}	
		}

		/// <summary>
		/// Same rules as btnGreater_Click, inserting '!', so this key must also follow an operand
		/// rather than come before one.
		/// </summary>
		private void btnNot_Click(object sender, System.EventArgs e)
		{
			if(FocusedFormulaBox!=null)
			{
				if(FormulaBoxIndex!=0)
					return;
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula=="")
					return;
				if(FormulaStartPosition>=1)
				{
					if(!char.IsDigit(Formula[FormulaStartPosition-1])&&Formula[FormulaStartPosition-1]!='X'&&Formula[FormulaStartPosition-1]!='Y'&&Formula[FormulaStartPosition-1]!='Z'&&Formula[FormulaStartPosition-1]!='I'&&Formula[FormulaStartPosition-1]!='J'&&Formula[FormulaStartPosition-1]!='K'&&Formula[FormulaStartPosition-1]!=')')
						return;
				}
				Update("!");
			}	

		}

		/// <summary>
		/// Same rules as btnGreater_Click, inserting '&amp;'.
		/// </summary>
		private void btnAnd_Click(object sender, System.EventArgs e)
		{
			if(FocusedFormulaBox!=null)
			{
				if(FormulaBoxIndex!=0)
					return;
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula=="")
					return;
				if(FormulaStartPosition>=1)
				{
					if(!char.IsDigit(Formula[FormulaStartPosition-1])&&Formula[FormulaStartPosition-1]!='X'&&Formula[FormulaStartPosition-1]!='Y'&&Formula[FormulaStartPosition-1]!='Z'&&Formula[FormulaStartPosition-1]!='I'&&Formula[FormulaStartPosition-1]!='J'&&Formula[FormulaStartPosition-1]!='K'&&Formula[FormulaStartPosition-1]!=')')
						return;
				}
				Update("&");

			}	

		}

		/// <summary>
		/// Same rules as btnGreater_Click, inserting '|'.
		/// </summary>
		private void btnOr_Click(object sender, System.EventArgs e)
		{
			if(FocusedFormulaBox!=null)
			{
				if(FormulaBoxIndex!=0)
					return;
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula=="")
					return;
				if(FormulaStartPosition>=1)
				{
					if(!char.IsDigit(Formula[FormulaStartPosition-1])&&Formula[FormulaStartPosition-1]!='X'&&Formula[FormulaStartPosition-1]!='Y'&&Formula[FormulaStartPosition-1]!='Z'&&Formula[FormulaStartPosition-1]!='I'&&Formula[FormulaStartPosition-1]!='J'&&Formula[FormulaStartPosition-1]!='K'&&Formula[FormulaStartPosition-1]!=')')
						return;
				}
				Update("|");
			}	
		}

		/// <summary>
		/// Inserts the variable X. The guards match the channel keys, except that ')' before the
		/// caret also blocks it, so a variable cannot follow a closing bracket.
		/// </summary>
		private void btnX_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("X");
			}	
		}

		/// <summary>
		/// Same guards as btnX_Click, inserting Y.
		/// </summary>
		private void btnY_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("Y");
			}	
		}

		/// <summary>
		/// Same guards as btnX_Click, inserting Z.
		/// </summary>
		private void btnZ_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("Z");
			}	
		}

		/// <summary>
		/// Same guards as btnX_Click, inserting I.
		/// </summary>
		private void btnI_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("I");
			}	
	
		}

		/// <summary>
		/// Same guards as btnX_Click, inserting J.
		/// </summary>
		private void btnJ_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}
				Update("J");
			}	
		}

		/// <summary>
		/// Same guards as btnX_Click, inserting K.
		/// </summary>
		private void btnK_Click(object sender, System.EventArgs e)
		{
			if (FocusedFormulaBox!=null)
			{
				if(checkBoxFormula.Checked)
					return;
				string Formula=FocusedFormulaBox.Text;
				if(Formula.Length==1&&Formula[0]!='(')
					return;
				if(FormulaStartPosition>=1)
				{
					if(char.IsDigit(Formula[FormulaStartPosition-1])||Formula[FormulaStartPosition-1]=='.'||Formula[FormulaStartPosition-1]==')'||Formula[FormulaStartPosition-1]=='X'||Formula[FormulaStartPosition-1]=='Y'||Formula[FormulaStartPosition-1]=='Z'||Formula[FormulaStartPosition-1]=='I'||Formula[FormulaStartPosition-1]=='J'||Formula[FormulaStartPosition-1]=='K')
						return;
				}	
				Update("K");
			}
		}
		
		private void checkBoxFormula_CheckedChanged(object sender, System.EventArgs e)
		{
			// this function serves the purpose of selecting the first letter of textBoxes
			// when hasing chosen a different formula
			try
			{								
				// Only unchecking resets the carets: each of the six variable boxes gets an empty
				// selection at index 0 and is scrolled to it. Any exception from the controls is
				// dropped by the empty catch.
				if(!checkBoxFormula.Checked)
				{
					textBoxX.Select(0,0);
					textBoxX.ScrollToCaret();
					textBoxY.Select(0,0);
					textBoxY.ScrollToCaret();
					textBoxZ.Select(0,0);
					textBoxZ.ScrollToCaret();
					textBoxI.Select(0,0);
					textBoxI.ScrollToCaret();
					textBoxJ.Select(0,0);
					textBoxJ.ScrollToCaret();
					textBoxK.Select(0,0);
					textBoxK.ScrollToCaret();	
				}			
			}
			catch
			{
			}
		}

		/// <summary>
		/// Focus handler shared by the variable boxes. Sender is cast to TextBox, so the handler
		/// must be wired only to TextBox events. Nulling FocusedFormulaBox makes every key handler
		/// above return at once, and FormulaStartPosition is reset to 0.
		/// </summary>
		private void textBoxX_GotFocus(object sender, System.EventArgs e)
		{
			FocusedVariableBox=(TextBox)sender;
			FocusedFormulaBox=null;
			FormulaStartPosition=0;
		}

		/// <summary>
		/// Records the caret index of the box that passed validation; since it reads the sender,
		/// the last validated box sets the value.
		/// </summary>
		private void textBoxX_Validated(object sender, System.EventArgs e)
		{
			VariableStartPosition=0;
			VariableStartPosition=((TextBox)sender).SelectionStart;
		}

		/// <summary>
		/// Runs the whole conditional calculation. Any exception inside the try, including the
		/// bracket checks below, ends in the catch, and the thread culture is restored on every
		/// path.
		/// </summary>
		private void btnCal_Click(object sender, System.EventArgs e)
		{
			// Numbers are read and written with the keypad's dot, whatever the Windows locale:
			// the simplified text goes through float.ToString and back, and is stored.
			System.Globalization.CultureInfo savedCulture=System.Threading.Thread.CurrentThread.CurrentCulture;
			// The culture is switched before the try and restored in finally, so an exception
			// inside the try cannot leave the thread in the invariant culture.
			System.Threading.Thread.CurrentThread.CurrentCulture=System.Globalization.CultureInfo.InvariantCulture;
			try
			{
				string conditionExpression=conditionBox.Text;												//valid formula, calculates condition expression
				int nLeftBracket=0, nRightBracket=0;
				// Counts brackets but not their order: ")(" has one of each and passes here.
				for(int i=0;i<conditionExpression.Length;i++)
				{
					if(conditionExpression[i]=='(')
						nLeftBracket++;
					if(conditionExpression[i]==')')
						nRightBracket++;
				}
				// A surplus of '(' or ')' throws, which the catch below turns into a failed test.
				if(nLeftBracket>nRightBracket)
					throw new Exception("Invalid condition expression. Missing )");
				if(nLeftBracket<nRightBracket)
					throw new Exception("Invalid condition expression. Missing (");
				// SubstituteVariables rewrites conditionExpression in place through the ref
				// parameter before it is tokenised.
				SubstituteVariables(ref conditionExpression);	
				ArrayList conditionExpressionList=new ArrayList();
				// FormFormulaList fills the list with tokens from the text; this first pass passes
				// false, while the later passes over simplified text pass true.
				FormFormulaList(conditionExpression,conditionExpressionList,false);
				// Rejects an expression that ends in an operator, such as "X>", by comparing the
				// runtime type name of the last token with the BinaryOperator and UniaryOperator
				// class names.
				if(conditionExpressionList[conditionExpressionList.Count-1].GetType().ToString()=="ConditionalChanCalc.BinaryOperator"
					||conditionExpressionList[conditionExpressionList.Count-1].GetType().ToString()=="ConditionalChanCalc.UniaryOperator")
					throw new Exception("Invalid condition expression.");
				if(conditionExpressionList.Count==0)
				{
					return;
				}
				//process the brackets without any channel or logical operators,
				//and also calculate any UniaryOperators without channel or logical operator
				ProcessBracketsWithNoChannelOrLogicalOperator(conditionExpressionList);
                ProcessUniaryWithNoChannelOrLogicalOperator(conditionExpressionList);
				// The value returned by evaluateExpressionExp is turned back into text and kept as
				// SimplifiedConditionExpression. Under the invariant culture, any numbers in it
				// are written with '.'.
				SimplifiedConditionExpression=evaluateExpressionExp(conditionExpressionList).ToString();
				conditionExpressionList.Clear();
				// The second pass retokenises that text and reduces the remaining brackets and
				// unary operators before evaluateExpression gives the boolean outcome.
				FormFormulaList(SimplifiedConditionExpression,conditionExpressionList,true);
				ProcessBracketsWithNoLogicalOperator(conditionExpressionList);
				ProcessUniaryOperator(conditionExpressionList);
				bool ConditionResult=evaluateExpression(conditionExpressionList);
				// The result box first shows True or False; the formula's value is appended to it
				// further down.
				finalResultBox.Text=ConditionResult.ToString();
				
				string trueFmla=trueFormulaBox.Text;
				string falseFmla=falseFormulaBox.Text;
				// Empty text, or a prefix of "True" ("T", "Tr", "Tru" or "True"), counts as no
				// true formula and leaves SimplifiedTrueFormula empty.
				if(trueFmla!=""&&trueFmla!="True"&&trueFmla!="Tru"&&trueFmla!="Tr"&&trueFmla!="T")
					SimplifiedTrueFormula=this.GetSimplifiedString(trueFmla);
				else
					SimplifiedTrueFormula="";
				// In the same way, empty text or a prefix of "False" from "F" to "False" leaves
				// SimplifiedFalseFormula empty.
				if(falseFmla!=""&&falseFmla!="False"&&falseFmla!="Fals"&&falseFmla!="Fal"&&falseFmla!="Fa"&&falseFmla!="F")
					SimplifiedFalseFormula=this.GetSimplifiedString(falseFmla);
				else
					SimplifiedFalseFormula="";
				string finalFmla="";													
				if(ConditionResult)
                    finalFmla=SimplifiedTrueFormula;
				else
					finalFmla=SimplifiedFalseFormula;

				// A formula of the form "C05=X+1" names a target channel. When its fourth
				// character is '=', the first three characters become channelKeyword ("C05") and
				// the rest ("X+1") is evaluated. Any other formula keeps an empty keyword and only
				// shows its value.
				string channelKeyword="";
				if(finalFmla.Length>3&&finalFmla[3]=='=')
				{
						channelKeyword=finalFmla.Substring(0,3);
						finalFmla=finalFmla.Substring(4,finalFmla.Length-4);
				}
	
				conditionExpressionList.Clear();
                FormFormulaList(finalFmla,conditionExpressionList,true);
				// An empty token list returns without setting Tested, so Tested keeps the value it
				// had before this click.
				if(conditionExpressionList.Count==0)
					return;
				// Calculate reduces the token list to one float. Under the invariant culture its
				// text uses '.', so the result box reads, for example, "True  2.5".
				float result=Calculate(conditionExpressionList);
				finalResultBox.Text=finalResultBox.Text+"  "+result.ToString();	
				// The keyword is compared against the 18 names C01 to C18. A three-character
				// keyword outside that range, such as "C19", matches none of them, so no channel
				// box changes.
				if(channelKeyword=="C01")
					textBoxC01.Text=result.ToString();
				if(channelKeyword=="C02")
					textBoxC02.Text=result.ToString();
				if(channelKeyword=="C03")
					textBoxC03.Text=result.ToString();
				if(channelKeyword=="C04")
					textBoxC04.Text=result.ToString();
				if(channelKeyword=="C05")
					textBoxC05.Text=result.ToString();
				if(channelKeyword=="C06")
					textBoxC06.Text=result.ToString();
				if(channelKeyword=="C07")
					textBoxC07.Text=result.ToString();
				if(channelKeyword=="C08")
					textBoxC08.Text=result.ToString();
				if(channelKeyword=="C09")
					textBoxC09.Text=result.ToString();
				if(channelKeyword=="C10")
					textBoxC10.Text=result.ToString();
				if(channelKeyword=="C11")
					textBoxC11.Text=result.ToString();
				if(channelKeyword=="C12")
					textBoxC12.Text=result.ToString();
				if(channelKeyword=="C13")
					textBoxC13.Text=result.ToString();
				if(channelKeyword=="C14")
					textBoxC14.Text=result.ToString();
				if(channelKeyword=="C15")
					textBoxC15.Text=result.ToString();
				if(channelKeyword=="C16")
					textBoxC16.Text=result.ToString();
				if(channelKeyword=="C17")
					textBoxC17.Text=result.ToString();
				if(channelKeyword=="C18")
					textBoxC18.Text=result.ToString();
                // Set only when every step above ran without an exception and produced a value.
                Tested=true;
			}
			catch
			{
				// Any exception from this run ends here. The three simplified strings are blanked
				// so no result from an earlier run is left, and Tested is cleared. finalResultBox
				// is left as it was, so it may already show True or False from this run.
				SimplifiedConditionExpression="";
				SimplifiedTrueFormula="";
				SimplifiedFalseFormula="";
				Tested=false;
			}
			finally
			{
				// Runs on success, on an early return and on failure alike.
				System.Threading.Thread.CurrentThread.CurrentCulture=savedCulture;
			}
		}
	}
}
