/*
 * Declares the state of a Windows Forms user control, split across partial class files. The state
 * is text boxes, labels, buttons, panels and a check box, plus data fields for formulas, focus
 * tracking and positions. The only behaviour here is Dispose, which releases the designer
 * component container before the base control cleans up.
 */
using System.Windows.Forms;


namespace ConditionalChanCalc
{
    public partial class ConditionalChanCalcForm : UserControl
    {
        #region Controls

        /// <summary>
        /// Container for non-visual components; Dispose releases it only when it is not null, so
        /// leaving it unassigned is tolerated.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The three formula text boxes are public fields, so code outside the control can read or
        /// replace their contents directly.
        /// </summary>
        public TextBox conditionBox;
        public TextBox trueFormulaBox;
        public TextBox falseFormulaBox;
        public Label label1;
        public Label label2;
        public Label label3;
        public Button btnTest;
        public Button btnRight;
        public Button btnCtl;
        public Button btnBkspace;
        public Button btnLeft;
        public Button bntC18;
        public Button bntC12;
        public Button bntC06;
        public Button btnTan;
        public Button btnCos;
        public Button btnSin;
        public Button btnCloseB;
        public Button bntC17;
        public Button bntC11;
        public Button bntC05;
        public Button btnLog;
        public Button btnx2y;
        public Button btnSqrt;
        public Button btnOpenB;
        public Button bntC16;
        public Button bntC10;
        public Button bntC04;
        public Button btnPlu;
        public Button btnMin;
        public Button btnMult;
        public Button btnDiv;
        public Button bntC15;
        public Button bntC09;
        public Button bntC03;
        public Button btnEq;
        public Button bnt3;
        public Button btn6;
        public Button btn9;
        public Button bntC14;
        public Button bntC08;
        public Button bntC02;
        public Button btnDec;
        public Button bnt2;
        public Button btn5;
        public Button btn8;
        public Button btnC13;
        public Button btnC07;
        public Button btnC01;
        public Button btn0;
        public Button btn1;
        public Button tn4;
        public Button btn7;
        /// <summary>
        /// Public panels group related buttons and boxes, so a panel's state applies to everything
        /// placed on it.
        /// </summary>
        public Panel panelLogic;
        public Button btnOr;
        public Button btnAnd;
        public Button btnNot;
        public Button btnLess;
        public Button btnGreater;
        private Label logiclabel;
        public Panel panelConst;
        public TextBox textBoxK;
        public TextBox textBoxJ;
        public TextBox textBoxI;
        public TextBox textBoxZ;
        public TextBox textBoxY;
        public TextBox textBoxX;
        public Button btnK;
        public Button btnJ;
        public Button btnI;
        public Button btnZ;
        public Button btnY;
        public Button btnX;
        /// <summary>
        /// A single public check box, exposed like the other controls for direct access by the
        /// host.
        /// </summary>
        public CheckBox checkBoxFormula;
        public Button btnAccept;
        public Button btnExit;
        public Panel panelcalculatebtn;
        public Button btnCal;
        public TextBox finalResultBox;
        public Panel panelTest;
        public TextBox textBoxC18;
        public TextBox textBoxC15;
        public TextBox textBoxC12;
        public TextBox textBoxC09;
        public TextBox textBoxC06;
        public TextBox textBoxC03;
        public Label labelC18;
        public Label labelC15;
        public Label labelC12;
        public Label labelC09;
        public Label labelC06;
        public Label labelC03;
        public TextBox textBoxC17;
        public TextBox textBoxC14;
        public TextBox textBoxC11;
        public TextBox textBoxC08;
        public TextBox textBoxC05;
        public TextBox textBoxC02;
        public Label labelC17;
        public Label labelC14;
        public Label labelC11;
        public Label labelC08;
        public Label labelC05;
        public Label labelC02;
        public TextBox textBoxC16;
        public TextBox textBoxC13;
        public TextBox textBoxC10;
        public TextBox textBoxC07;
        public TextBox textBoxC04;
        public TextBox textBoxC01;
        public Label labelC16;
        public Label labelC13;
        public Label labelC10;
        public Label labelC07;
        public Label labelC04;
        public Label labelC01;
        public Label labelCondition;
        public Label labeliftrue;
        public Label labeliffalse;

        #endregion

        #region Var

        /// <summary>
        /// These fields are public and uninitialised here, so they start as 0, false and null until
        /// assigned.
        /// </summary>
        public int ChanIndex;
        public bool Tested;
        /// <summary>
        /// Declared as object, so Final can hold a value of any type; readers must check or cast it
        /// before use.
        /// </summary>
        public object Final;

        /// <summary>
        /// Three public strings, one for the condition and one for each formula; each stays null
        /// until assigned.
        /// </summary>
        public string SimplifiedConditionExpression;
        public string SimplifiedTrueFormula;
        public string SimplifiedFalseFormula;

        /// <summary>
        /// Private references that start as null; any code reading them must allow for no box
        /// having been recorded yet.
        /// </summary>
        private TextBox FocusedFormulaBox;
        private TextBox FocusedVariableBox;
        private TextBox FocusedChannelBox;

        private string ChannelInput;

        /// <summary>
        /// Integer positions default to 0, so an unset position reads as the start of the text.
        /// </summary>
        private int FormulaStartPosition;
        private int VariableStartPosition;
        private int ChannelStartPosition;

        private int FormulaBoxIndex;

        #endregion

        /// <summary>
        /// On an explicit Dispose (disposing true) the component container is released; on the
        /// finalizer path (false) only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called outside the if, so the UserControl base cleanup runs on both paths, even when
            // components is null.
            base.Dispose(disposing);
        }
    }
}
