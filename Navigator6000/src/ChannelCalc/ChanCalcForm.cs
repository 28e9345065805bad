/*
 * Declares the child controls of a Windows Forms user control (buttons, check boxes, panels,
 * labels and text boxes) together with the editing state that the other parts of this partial
 * class share. The control fields are public, so code outside the class can reach each button and
 * box directly. The private fields track the focused box and positions, and six FunctionText
 * objects hold text per function slot. Dispose releases the component container before handing off
 * to the base control.
 */
using System.Windows.Forms;

namespace ChannelCalc
{
	public partial class ChanCalcForm : UserControl
	{
		/// <summary>
		/// Stays null unless components are added to it, which is why Dispose tests it before use.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public CheckBox functcheckBox;
		public Label funclabel;
		public Button btn9;
		public Button btn8;
		public Button btn7;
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
		public CheckBox checkBoxFormula;
		public Panel panelFunct;
		public Button btnF6;
		public Button btnF5;
		public Button btnF4;
		public Button btnF3;
		public Button btnF2;
		public Button btnF1;
		public Button btnTest;
		public Button btnRight;
		public Button btnCtl;
		public Button btnBkspace;
		public Button btnLeft;
		public TextBox formulaBox;
		public Button bntC15;
		public Button bntC09;
		public Button bntC03;
		public Button btnEq;
		public Button bnt3;
		public Button btn6;
		public Button bntC14;
		public Button bntC08;
		public Button bntC02;
		public Button btnDec;
		public Button bnt2;
		public Button btn5;
		public Button btnC13;
		public Button btnC07;
		public Button btnC01;
		public Button btn0;
		public Button btn1;
		public Button tn4;
		public Panel panelcalculatebtn;
		public Button btnCal;
		public TextBox finalResultBox;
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
		public Button btnExit;
		public Panel paneldefinefunct;
		public Panel panelTest;
		public TextBox textBoxC06;
		public TextBox textBoxC03;
		public Label labelC06;
		public Label labelC03;
		public TextBox textBoxC05;
		public TextBox textBoxC02;
		public Label labelC05;
		public Label labelC02;
		public TextBox textBoxC04;
		public TextBox textBoxC01;
		public Label labelC04;
		public Label labelC01;
		public TextBox textBoxC18;
		public TextBox textBoxC15;
		public TextBox textBoxC12;
		public TextBox textBoxC09;
		public Label labelC18;
		public Label labelC15;
		public Label labelC12;
		public Label labelC09;
		public TextBox textBoxC17;
		public TextBox textBoxC14;
		public TextBox textBoxC11;
		public TextBox textBoxC08;
		public Label labelC17;
		public Label labelC14;
		public Label labelC11;
		public Label labelC08;
		public TextBox textBoxC16;
		public TextBox textBoxC13;
		public TextBox textBoxC10;
		public TextBox textBoxC07;
		public Label labelC16;
		public Label labelC13;
		public Label labelC10;
		public Label labelC07;
		public Button btnAccept;

    /// <summary>
    /// FunctionText has no initializer here, so it is null until assigned, unlike F0Text through
    /// F5Text.
    /// </summary>
    private FunctionText FuntionLabel;
    private TextBox FocusedTextBox;
    private TextBox ChannelTextBox;
    /// <summary>
    /// Starts at 0, the first position in a text box.
    /// </summary>
    private int ChannelBoxPosition = 0;
    /// <summary>
    /// Starts false, so no function definition is in progress when the control is created.
    /// </summary>
    private bool DefineFunct = false;
    public int ResultStartPosition = 0;
    public int FunctionStartPosition = 0;
    public int VariableStartPosition = 0;
    /// <summary>
    /// Starts false, so nothing counts as tested until code sets it.
    /// </summary>
    public bool Tested = false;
    public int ChanIndex;
    /// <summary>
    /// Declared as object, so any result type fits and callers must cast when they read it.
    /// </summary>
    public object Final;
    private string MainFormula;
    /// <summary>
    /// Each of these six fields gets its own new instance at construction, so none is null unless
    /// code later assigns null.
    /// </summary>
    public FunctionText F0Text = new FunctionText();
    public FunctionText F1Text = new FunctionText();
    public FunctionText F2Text = new FunctionText();
    public FunctionText F3Text = new FunctionText();
    public FunctionText F4Text = new FunctionText();
    public FunctionText F5Text = new FunctionText();

		protected override void Dispose( bool disposing )
		{
			// disposing is false when called from a finalizer, where managed objects such as the
			// container must not be touched.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// Runs in both cases, so the base UserControl always releases its own handle and child
			// controls.
			base.Dispose( disposing );
		}
}
}
