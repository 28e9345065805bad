/*
 * Builds the formula editor's six function controls and handles their clicks and the digit keys,
 * keeping formulaBox and a set of position fields in step. A single click on a function control
 * inserts its name, such as "F1", into the main formula at ResultStartPosition. A double click
 * saves the main formula into MainFormula and result, then reuses formulaBox to edit that
 * function's body as "Fn=...", with FuntionLabel pointing at the control being edited. A later
 * double click first files the edited body back into the matching control through FormFunction.
 * Digit handlers pass their digit to Update, but in main-formula or function editing they drop a
 * digit placed straight after one of the variable letters X, Y, Z, I, J or K.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Navigator6000;

namespace ChannelCalc
{
    public partial class ChanCalcForm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Text of the channel box that most recently gained focus. textBoxC01_GotFocus copies it
        /// at the moment of focus, so later typing in that box does not change this value.
        /// </summary>
        private string ChannelInput = "";
        /// <summary>
        /// Environment.TickCount reading of the last single click on a function control that
        /// checkBoxFormula did not skip. The double-click handlers subtract it from the current
        /// tick count and compare the difference with SystemInformation.DoubleClickTime to decide
        /// whether that click began the same double click.
        /// </summary>
        private int PrevClick = SystemInformation.DoubleClickTime + 1;
        /// <summary>
        /// Public copy of the main formula text. It is reset to formulaBox.Text after each
        /// function-name insertion and to MainFormula when a function is opened, so it still holds
        /// the main formula while formulaBox shows "Fn=..." text.
        /// </summary>
        public string result = "";

        //******************
        // Constructor
        //******************

        public ChanCalcForm()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //
            // Definition of class-wide variables.
            //
            FuntionLabel = null;
            // Together with FuntionLabel above, these start the control in main-formula mode: no
            // focused test box, no assigned channel box, and no function body being edited. A null
            // FuntionLabel is what every handler below tests to tell the two modes apart.
            FocusedTextBox = null;
            ChannelTextBox = null;
            Tested = false;
            Final = "";
            MainFormula = "";
            // ResultStartPosition is the insertion point in the main formula. Starting it at the
            // length of the designer's initial text puts the first inserted function name at the
            // end. It must be read after InitializeComponent, which creates formulaBox.
            ResultStartPosition = formulaBox.Text.Length;
            // FunctionStartPosition plays the same role while a function body is shown. The
            // double-click handlers set it to the length of the "Fn=" text they load, and the
            // digit handlers read the character just before it.
            VariableStartPosition = 0;
            FunctionStartPosition = 0;
            result = formulaBox.Text;

            //
            // Definitions needed to set calculated channels control values
            // and test channel calculated channels.
            //
            DefineFunct = false;
            //
            // Function definition buttons array and function location
            //

            Point pFunction = new Point(3, 24);

            // The six FunctionText controls are built the same way, and each field index is one
            // lower than its caption: F0Text shows "F1" and F5Text shows "F6". FormFunction uses
            // the same mapping. Each control is placed at pFunction, wired to its own pair of
            // handlers and added hidden.
            F0Text = new FunctionText();
            F0Text.Function.Text = "F1";
            F0Text.Location = pFunction;
            this.Controls.Add(F0Text);
            // The handlers receive only EventArgs and no sender, so each control needs its own
            // pair of handlers to know which function name to insert or open.
            F0Text.OnDoubleClick += new FunctionText.DoubleClickEventHandler(F0Text_OnDoubleClick);
            F0Text.onSingleClick += new FunctionText.ClickEventHandler(F0Text_onSingleClick);
            F0Text.Visible = false;

            // Point is a struct, so changing pFunction.Y after assigning Location leaves F0Text
            // where it is. The next control starts 5 pixels below F0Text's bottom edge; for
            // controls 20 pixels high this gives Y values of 24, 49, 74 and so on.
            pFunction.Y = F0Text.Location.Y + F0Text.Height + 5;

            F1Text = new FunctionText();
            F1Text.Function.Text = "F2";
            F1Text.Location = pFunction;
            this.Controls.Add(F1Text);
            F1Text.OnDoubleClick += new FunctionText.DoubleClickEventHandler(F1Text_OnDoubleClick);
            F1Text.onSingleClick += new FunctionText.ClickEventHandler(F1Text_onSingleClick);
            F1Text.Visible = false;

            // Same stacking step, measured from F1Text, so the gap follows each control's actual
            // height rather than a fixed spacing.
            pFunction.Y = F1Text.Location.Y + F1Text.Height + 5;

            F2Text = new FunctionText();
            F2Text.Function.Text = "F3";
            F2Text.Location = pFunction;
            this.Controls.Add(F2Text);
            F2Text.OnDoubleClick += new FunctionText.DoubleClickEventHandler(F2Text_OnDoubleClick);
            F2Text.onSingleClick += new FunctionText.ClickEventHandler(F2Text_onSingleClick);
            F2Text.Visible = false;

            pFunction.Y = F2Text.Location.Y + F2Text.Height + 5;

            F3Text = new FunctionText();
            F3Text.Function.Text = "F4";
            F3Text.Location = pFunction;
            this.Controls.Add(F3Text);
            F3Text.OnDoubleClick += new FunctionText.DoubleClickEventHandler(F3Text_OnDoubleClick);
            F3Text.onSingleClick += new FunctionText.ClickEventHandler(F3Text_onSingleClick);
            F3Text.Visible = false;

            // Positions are computed once here; resizing a FunctionText later does not move the
            // controls below it.
            pFunction.Y = F3Text.Location.Y + F3Text.Height + 5;

            F4Text = new FunctionText();
            F4Text.Function.Text = "F5";
            F4Text.Location = pFunction;
            this.Controls.Add(F4Text);
            F4Text.OnDoubleClick += new FunctionText.DoubleClickEventHandler(F4Text_OnDoubleClick);
            F4Text.onSingleClick += new FunctionText.ClickEventHandler(F4Text_onSingleClick);
            F4Text.Visible = false;

            pFunction.Y = F4Text.Location.Y + F4Text.Height + 5;

            F5Text = new FunctionText();
            F5Text.Function.Text = "F6";
            F5Text.Location = pFunction;
            this.Controls.Add(F5Text);
            F5Text.OnDoubleClick += new FunctionText.DoubleClickEventHandler(F5Text_OnDoubleClick);
            F5Text.onSingleClick += new FunctionText.ClickEventHandler(F5Text_onSingleClick);
            F5Text.Visible = false;

            //
            // Test formula panel channel names text handler
            //
            textBoxX.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            // All six test-panel variable boxes share one handler, so FocusedTextBox names
            // whichever of the six last gained focus.
            textBoxY.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            textBoxZ.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            textBoxI.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            textBoxJ.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            textBoxK.GotFocus += new EventHandler(this.textBoxX_GotFocus);
            //
            // Channel buttons variable settings text handler
            //
            textBoxC01.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            // The eighteen channel boxes, C01 to C18, likewise share textBoxC01_GotFocus, which
            // records both the box and its text when it gains focus.
            textBoxC02.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC03.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC04.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC05.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC06.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC07.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC08.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC09.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC10.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC11.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC12.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC13.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC14.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC15.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC16.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC17.GotFocus += new EventHandler(this.textBoxC01_GotFocus);
            textBoxC18.GotFocus += new EventHandler(this.textBoxC01_GotFocus);

            return;
        }

        //***********************
        // A Channel is assigned
        //***********************
        private void textBoxC01_GotFocus(object sender, EventArgs e)
        {
            // The cast assumes a TextBox sender, which holds for the eighteen boxes wired in the
            // constructor. ChannelInput is a snapshot taken on focus, while ChannelTextBox keeps
            // the live control.
            ChannelInput = ((TextBox)sender).Text;
            ChannelTextBox = ((TextBox)sender);
        }

        //***********************
        // Focused textBox name
        //***********************
        private void textBoxX_GotFocus(object sender, EventArgs e)
        {
            // Only the reference is stored, so reading FocusedTextBox.Text later gives the box's
            // current content, not its content at focus time.
            FocusedTextBox = ((TextBox)sender);
        }

        //*****************************************
        // A double click has set up a function.
        //*****************************************
        private void FormFunction(string input)
        {
            // The first two characters select the function slot, for example "F3" from "F3=X+1".
            // Input shorter than two characters makes Substring throw; the calling double-click
            // handlers absorb this in their empty catch blocks.
            string typeFunction = input.Substring(0, 2);

            switch (typeFunction)
            {
                case ("F1"):
                    // Index 3 skips the three-character "Fn=" prefix. "F1=X+1" stores "X+1" in
                    // F0Text.formula, while a bare "F1=" of length 3 stores an empty body.
                    if (input.Length > 3)
                    {
                        F0Text.formula = input.Substring(3);
                    }
                    else
                    {
                        F0Text.formula = "";
                    }
                    break;
                // The caption is one higher than the field index, so the "F2" prefix fills F1Text;
                // the remaining cases follow the same pattern.
                case ("F2"):
                    if (input.Length > 3)
                    {
                        F1Text.formula = input.Substring(3);
                    }
                    else
                    {
                        F1Text.formula = "";
                    }
                    break;
                case ("F3"):
                    if (input.Length > 3)
                    {
                        F2Text.formula = input.Substring(3);
                    }
                    else
                    {
                        F2Text.formula = "";
                    }
                    break;
                case ("F4"):
                    if (input.Length > 3)
                    {
                        F3Text.formula = input.Substring(3);
                    }
                    else
                    {
                        F3Text.formula = "";
                    }
                    break;
                case ("F5"):
                    if (input.Length > 3)
                    {
                        F4Text.formula = input.Substring(3);
                    }
                    else
                    {
                        F4Text.formula = "";
                    }
                    break;
                case ("F6"):
                    if (input.Length > 3)
                    {
                        F5Text.formula = input.Substring(3);
                    }
                    else
                    {
                        F5Text.formula = "";
                    }
                    break;

                // A prefix that is not one of the six captions leaves every stored formula
                // unchanged.
                default:
                    break;
            }
            return;
        }



        private void F0Text_OnDoubleClick(System.EventArgs e)
        {
            // Any exception ends the handler with no message. Fields assigned before the failure
            // keep their new values, and the ones after it keep their old ones.
            try
            {
                // If a function body is open, it is saved first. FormFunction picks its target
                // from the "Fn" prefix at the start of formulaBox, so the text goes back to the
                // slot it was loaded from, whichever control was double-clicked.
                if (FuntionLabel != null)
                {
                    FormFunction(formulaBox.Text);
                }
                // This block runs only when the main formula is on screen. Moving straight from
                // one open function to another skips it and keeps the MainFormula saved earlier.
                if (FuntionLabel == null)
                {
                    int doubleClickTime = System.Environment.TickCount;
                    // A double click is preceded by its own single click, which may already have
                    // inserted "F1" just before ResultStartPosition. Within the system
                    // double-click time, those two characters are cut out so the saved main
                    // formula does not keep them.
                    if (doubleClickTime - PrevClick <= SystemInformation.DoubleClickTime)
                    {
                        if (ResultStartPosition == formulaBox.Text.Length)
                        {
                            // Example with the insertion at the end: "X+F1" with
                            // ResultStartPosition 4 gives MainFormula "X+".
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2));
                        }
                        else
                        {
                            // Example in the middle: "X+F1Y" with ResultStartPosition 4 keeps "X+"
                            // and "Y", giving "X+Y".
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2)) +
                                formulaBox.Text.Substring(ResultStartPosition);
                        }
                    }
                    else
                    {
                        // Outside the double-click window no insertion is assumed, so the whole
                        // box text is saved as the main formula.
                        MainFormula = formulaBox.Text;
                    }
                    // result holds the main formula while formulaBox is reused for the function
                    // body. The insertion point moves to the end of the saved text, so "X+Y" gives
                    // ResultStartPosition 3.
                    result = MainFormula;
                    ResultStartPosition = MainFormula.Length;
                }
                // The body is shown after an "F1=" prefix. FormFunction relies on that exact
                // three-character prefix to file the text back under F1.
                if (F0Text.formula == "")
                {
                    formulaBox.Text = "F1=";
                }
                else
                {
                    formulaBox.Text = "F1=" + F0Text.formula;
                }
                // FunctionStartPosition marks the end of the loaded text for the digit checks. For
                // "F1=X" it is 4, so the character inspected is 'X'.
                FunctionStartPosition = formulaBox.Text.Length;
                // Setting FuntionLabel switches the control into function-edit mode. That blocks
                // single-click insertion and makes the digit handlers use FunctionStartPosition
                // instead of ResultStartPosition.
                FuntionLabel = F0Text;
            }
            catch
            { }
        }

        private void F0Text_onSingleClick(System.EventArgs e)
        {
            try
            {
                // With checkBoxFormula checked the click is ignored entirely and is not recorded
                // in PrevClick.
                if (checkBoxFormula.Checked)
                {
                    return;
                }
                // The tick is recorded before the checks below, so a following double click
                // measures its timing from this click even when the insertion is refused.
                PrevClick = System.Environment.TickCount;
                // Insertion is refused while btnTest's caption equals MainForm.LangCVT[19], or
                // while a function body is open, because ResultStartPosition applies only to the
                // main formula.
                if (btnTest.Text == MainForm.LangCVT[19] || FuntionLabel != null)
                {
                    return;
                }
                // A box holding only "0" is replaced rather than extended. It becomes "F1" with
                // ResultStartPosition set to 0, and the step below raises that to 2.
                if (formulaBox.Text == "0")
                {
                    formulaBox.Text = "F1";
                    ResultStartPosition = 0;
                }
                else if (ResultStartPosition == formulaBox.Text.Length)
                {
                    // Appending at the end: "X+" with ResultStartPosition 2 becomes "X+F1".
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F1";
                }
                else
                {
                    // Inserting in the middle: "X+Y" with ResultStartPosition 2 becomes "X+F1Y",
                    // with the name placed before the text that followed the insertion point.
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F1" +
                        formulaBox.Text.Substring(ResultStartPosition);
                }
                // Moving past the two inserted characters keeps later insertions after this one.
                // It also lets the double-click handler find the name again at ResultStartPosition
                // - 2.
                ResultStartPosition += 2;
                result = formulaBox.Text;
                // Any change to the formula clears Tested, so the new text counts as untested.
                Tested = false;
            }
            catch
            { }
        }

        //
        // Second Channels Function
        // 
        private void F1Text_OnDoubleClick(System.EventArgs e)
        {
            try
            {
                // Same sequence as the F1 double click: save any open body, then, if the main
                // formula was showing, strip a just-inserted "F2" that falls within the
                // double-click time.
                if (FuntionLabel != null)
                {
                    FormFunction(formulaBox.Text);
                }

                if (FuntionLabel == null)
                {
                    int doubleClickTime = System.Environment.TickCount;
                    if (doubleClickTime - PrevClick <= SystemInformation.DoubleClickTime)
                    {
                        if (ResultStartPosition == formulaBox.Text.Length)
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2));
                        }
                        else
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2)) +
                                formulaBox.Text.Substring(ResultStartPosition);
                        }
                    }
                    else
                    {
                        MainFormula = formulaBox.Text;
                    }
                    result = MainFormula;
                    ResultStartPosition = MainFormula.Length;
                }
                // The loaded prefix is "F2=", which FormFunction maps back to F1Text when this
                // body is saved.
                if (F1Text.formula == "")
                {
                    formulaBox.Text = "F2=";
                }
                else
                {
                    formulaBox.Text = "F2=" + F1Text.formula;
                }
                FunctionStartPosition = formulaBox.Text.Length;
                // From here on F1Text is the control being edited, until a further double click
                // files its body back.
                FuntionLabel = F1Text;
            }
            catch
            { }
        }

        private void F1Text_onSingleClick(System.EventArgs e)
        {
            try
            {
                // Same rules as the F1 single click, inserting "F2" instead; every function name
                // is two characters, which the += 2 below depends on.
                if (checkBoxFormula.Checked)
                {
                    return;
                }
                PrevClick = System.Environment.TickCount;
                if (btnTest.Text == MainForm.LangCVT[19] || FuntionLabel != null)
                {
                    return;
                }
                if (formulaBox.Text == "0")
                {
                    formulaBox.Text = "F2";
                    ResultStartPosition = 0;
                }
                else if (ResultStartPosition == formulaBox.Text.Length)
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F2";
                }
                else
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F2" +
                        formulaBox.Text.Substring(ResultStartPosition);
                }
                ResultStartPosition += 2;
                result = formulaBox.Text;
                // As with F1, a successful insertion updates result and clears Tested.
                Tested = false;
            }
            catch
            { }
        }

        //
        // Third Channels Function
        // 
        private void F2Text_OnDoubleClick(System.EventArgs e)
        {
            try
            {
                // Third function: opens F2Text's body under the caption "F3", after saving any
                // open body.
                if (FuntionLabel != null)
                {
                    FormFunction(formulaBox.Text);
                }

                if (FuntionLabel == null)
                {
                    int doubleClickTime = System.Environment.TickCount;
                    if (doubleClickTime - PrevClick <= SystemInformation.DoubleClickTime)
                    {
                        if (ResultStartPosition == formulaBox.Text.Length)
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2));
                        }
                        else
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2)) +
                                formulaBox.Text.Substring(ResultStartPosition);
                        }
                    }
                    else
                    {
                        MainFormula = formulaBox.Text;
                    }
                    result = MainFormula;
                    ResultStartPosition = MainFormula.Length;
                }
                if (F2Text.formula == "")
                {
                    // An empty stored body still gets the "F3=" prefix, so FunctionStartPosition
                    // becomes 3 and the next digit is accepted unchecked.
                    formulaBox.Text = "F3=";
                }
                else
                {
                    formulaBox.Text = "F3=" + F2Text.formula;
                }
                FunctionStartPosition = formulaBox.Text.Length;
                FuntionLabel = F2Text;
            }
            catch
            { }
        }

        private void F2Text_onSingleClick(System.EventArgs e)
        {
            try
            {
                // Inserting "F3" follows the same checks: checkBoxFormula, the btnTest caption and
                // function-edit mode.
                if (checkBoxFormula.Checked)
                {
                    return;
                }
                PrevClick = System.Environment.TickCount;
                if (btnTest.Text == MainForm.LangCVT[19] || FuntionLabel != null)
                {
                    return;
                }
                if (formulaBox.Text == "0")
                {
                    formulaBox.Text = "F3";
                    ResultStartPosition = 0;
                }
                else if (ResultStartPosition == formulaBox.Text.Length)
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F3";
                }
                else
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F3" +
                        formulaBox.Text.Substring(ResultStartPosition);
                }
                ResultStartPosition += 2;
                result = formulaBox.Text;
                Tested = false;
            }
            catch
            { }
        }

        //
        // Fourth Channels Function
        // 
        private void F3Text_OnDoubleClick(System.EventArgs e)
        {
            try
            {
                // Fourth function: F3Text, captioned "F4", handled exactly as the earlier double
                // clicks.
                if (FuntionLabel != null)
                {
                    FormFunction(formulaBox.Text);
                }

                if (FuntionLabel == null)
                {
                    int doubleClickTime = System.Environment.TickCount;
                    if (doubleClickTime - PrevClick <= SystemInformation.DoubleClickTime)
                    {
                        if (ResultStartPosition == formulaBox.Text.Length)
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2));
                        }
                        else
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2)) +
                                formulaBox.Text.Substring(ResultStartPosition);
                        }
                    }
                    else
                    {
                        MainFormula = formulaBox.Text;
                    }
                    result = MainFormula;
                    ResultStartPosition = MainFormula.Length;
                }
                if (F3Text.formula == "")
                {
                    formulaBox.Text = "F4=";
                }
                else
                {
                    formulaBox.Text = "F4=" + F3Text.formula;
                }
                FunctionStartPosition = formulaBox.Text.Length;
                // FuntionLabel now references F3Text; the single-click handlers refuse insertion
                // while it is set.
                FuntionLabel = F3Text;
            }
            catch
            { }
        }

        private void F3Text_onSingleClick(System.EventArgs e)
        {
            try
            {
                if (checkBoxFormula.Checked)
                {
                    return;
                }
                // PrevClick is shared by all six controls. A single click on one control and a
                // quick double click on another are therefore still treated as one double click,
                // and the double-click handler cuts the two characters before ResultStartPosition.
                PrevClick = System.Environment.TickCount;
                if (btnTest.Text == MainForm.LangCVT[19] || FuntionLabel != null)
                {
                    return;
                }
                if (formulaBox.Text == "0")
                {
                    formulaBox.Text = "F4";
                    ResultStartPosition = 0;
                }
                else if (ResultStartPosition == formulaBox.Text.Length)
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F4";
                }
                else
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F4" +
                        formulaBox.Text.Substring(ResultStartPosition);
                }
                ResultStartPosition += 2;
                result = formulaBox.Text;
                Tested = false;
            }
            catch
            { }
        }

        //
        // Fifth Channels Function
        // 
        private void F4Text_OnDoubleClick(System.EventArgs e)
        {
            try
            {
                // Fifth function: F4Text, captioned "F5".
                if (FuntionLabel != null)
                {
                    FormFunction(formulaBox.Text);
                }

                if (FuntionLabel == null)
                {
                    int doubleClickTime = System.Environment.TickCount;
                    if (doubleClickTime - PrevClick <= SystemInformation.DoubleClickTime)
                    {
                        if (ResultStartPosition == formulaBox.Text.Length)
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2));
                        }
                        else
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2)) +
                            formulaBox.Text.Substring(ResultStartPosition);
                        }
                    }
                    else
                    {
                        MainFormula = formulaBox.Text;
                    }
                    result = MainFormula;
                    ResultStartPosition = MainFormula.Length;
                }
                if (F4Text.formula == "")
                {
                    formulaBox.Text = "F5=";
                }
                else
                {
                    formulaBox.Text = "F5=" + F4Text.formula;
                }
                // As before, FunctionStartPosition is the full length of "F5=" plus the stored
                // body.
                FunctionStartPosition = formulaBox.Text.Length;
                FuntionLabel = F4Text;
            }
            catch
            { }
        }

        private void F4Text_onSingleClick(System.EventArgs e)
        {
            try
            {
                // Inserting "F5" uses the same steps as the other single clicks.
                if (checkBoxFormula.Checked)
                {
                    return;
                }
                PrevClick = System.Environment.TickCount;
                if (btnTest.Text == MainForm.LangCVT[19] || FuntionLabel != null)
                {
                    return;
                }
                if (formulaBox.Text == "0")
                {
                    formulaBox.Text = "F5";
                    ResultStartPosition = 0;
                }
                else if (ResultStartPosition == formulaBox.Text.Length)
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F5";
                }
                else
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F5" +
                        formulaBox.Text.Substring(ResultStartPosition);
                }
                ResultStartPosition += 2;
                result = formulaBox.Text;
                Tested = false;
            }
            catch
            { }
        }

        //
        // Sixth Channels Function
        // 
        private void F5Text_OnDoubleClick(System.EventArgs e)
        {
            try
            {
                // Sixth function: F5Text, captioned "F6", the last of the controls made in the
                // constructor.
                if (FuntionLabel != null)
                {
                    FormFunction(formulaBox.Text);
                }

                if (FuntionLabel == null)
                {
                    int doubleClickTime = System.Environment.TickCount;
                    if (doubleClickTime - PrevClick <= SystemInformation.DoubleClickTime)
                    {
                        if (ResultStartPosition == formulaBox.Text.Length)
                        {
                            // With the insertion at the end, two characters are removed from the
                            // end of the text, the same trimming used for the other five
                            // functions.
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2));
                        }
                        else
                        {
                            MainFormula = formulaBox.Text.Substring(0, (ResultStartPosition - 2)) +
                                formulaBox.Text.Substring(ResultStartPosition);
                        }
                    }
                    else
                    {
                        MainFormula = formulaBox.Text;
                    }
                    result = MainFormula;
                    ResultStartPosition = MainFormula.Length;
                }
                if (F5Text.formula == "")
                {
                    formulaBox.Text = "F6=";
                }
                else
                {
                    formulaBox.Text = "F6=" + F5Text.formula;
                }
                FunctionStartPosition = formulaBox.Text.Length;
                FuntionLabel = F5Text;
            }
            catch
            { }
            return;
        }

        private void F5Text_onSingleClick(System.EventArgs e)
        {
            try
            {
                if (checkBoxFormula.Checked)
                {
                    return;
                }
                // Last single-click handler; it records the tick before any insertion, like the
                // others.
                PrevClick = System.Environment.TickCount;
                if (btnTest.Text == MainForm.LangCVT[19] || FuntionLabel != null)
                {
                    return;
                }
                if (formulaBox.Text == "0")
                {
                    formulaBox.Text = "F6";
                    ResultStartPosition = 0;
                }
                else if (ResultStartPosition == formulaBox.Text.Length)
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F6";
                }
                else
                {
                    formulaBox.Text = formulaBox.Text.Substring(0, ResultStartPosition) + "F6" +
                        formulaBox.Text.Substring(ResultStartPosition);
                }
                // "F6" is two characters, like every other name, so the shared +2 step still
                // holds.
                ResultStartPosition += 2;
                result = formulaBox.Text;
                Tested = false;
            }
            catch
            { }
            return;
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            // The condition reduces to panelTest.Visible or checkBoxFormula.Checked. In either
            // state the digit goes to Update with no check on the preceding character.
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("7");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            // Main formula showing: the character just before the insertion point is inspected.
            if (FuntionLabel == null)
            {
                // An empty box, or an insertion point at 0, has no preceding character, so the
                // digit is passed to Update unchecked.
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("7");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    // A digit is dropped when it would follow one of the variable letters X, Y, Z,
                    // I, J or K. With "A+X" and ResultStartPosition 3 the character at index 2 is
                    // 'X', so pressing 7 does nothing.
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("7");
                return;
            }
            // Function body showing: "F1=" alone, or an insertion point at 3 right after the
            // prefix, takes the digit unchecked.
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("7");
                return;
            }
            // From position 4 onward, the character before FunctionStartPosition is body text.
            // With "F2=Y" and FunctionStartPosition 4 that character is 'Y', so the digit is
            // dropped.
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("7");
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            // Same filter as btn7_Click, passing "8".
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("8");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                // The early accept comes before the character lookup, so index ResultStartPosition
                // - 1 is read only when ResultStartPosition is at least 1.
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("8");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("8");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("8");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("8");
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            // Same filter, passing "9".
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("9");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("9");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("9");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("9");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("9");
        }

        private void tn4_Click(object sender, EventArgs e)
        {
            // tn4_Click applies the same rules for the digit 4.
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("4");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("4");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("4");
                return;
            }
            // The body-mode test compares FunctionStartPosition with 3, the length of every "Fn="
            // prefix.
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("4");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("4");
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            // Same filter, passing "5".
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("5");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("5");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("5");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("5");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("5");
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            // Same filter, passing "6".
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("6");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("6");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("6");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("6");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("6");
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            // Same filter, passing "1".
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("1");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("1");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("1");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("1");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("1");
        }

        private void bnt2_Click(object sender, EventArgs e)
        {
            // bnt2_Click applies the same rules for the digit 2.
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("2");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("2");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("2");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("2");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("2");
        }

        private void bnt3_Click(object sender, EventArgs e)
        {
            // bnt3_Click applies the same rules for the digit 3.
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("3");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("3");
                    return;
                }
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("3");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("3");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("3");
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            // The digit 0 gets the same letter check. A box holding only "0" is also the case the
            // single-click handlers replace with a function name.
            if (((panelTest.Visible == false) &&
                (checkBoxFormula.Checked == true)) || (panelTest.Visible == true))
            {
                Update("0");
                return;
            }
            string txt;
            txt = formulaBox.Text;
            if (FuntionLabel == null)
            {
                if ((txt.Length == 0) || (ResultStartPosition == 0))
                {
                    Update("0");
                    return;
                }
                // As in the other digit handlers, ResultStartPosition is used directly as an index
                // into the current formulaBox text.
                if (ResultStartPosition >= 1)
                {
                    if ((txt[ResultStartPosition - 1] == 'X') ||
                        (txt[ResultStartPosition - 1] == 'Y') ||
                        (txt[ResultStartPosition - 1] == 'Z') ||
                        (txt[ResultStartPosition - 1] == 'I') ||
                        (txt[ResultStartPosition - 1] == 'J') ||
                        (txt[ResultStartPosition - 1] == 'K'))
                    {
                        return;
                    }
                }
                Update("0");
                return;
            }
            if ((txt.Length == 3) || (FunctionStartPosition == 3))
            {
                Update("0");
                return;
            }
            if (FunctionStartPosition >= 4)
            {

                // A digit after a function's closing variable letter is dropped here too, so
                // "F4=K" takes no digit until another character follows the K.
                if ((txt[FunctionStartPosition - 1] == 'X') ||
                     (txt[FunctionStartPosition - 1] == 'Y') ||
                     (txt[FunctionStartPosition - 1] == 'Z') ||
                     (txt[FunctionStartPosition - 1] == 'I') ||
                     (txt[FunctionStartPosition - 1] == 'J') ||
                     (txt[FunctionStartPosition - 1] == 'K'))
                {
                    return;
                }
            }
            Update("0");
        }
    }
}
