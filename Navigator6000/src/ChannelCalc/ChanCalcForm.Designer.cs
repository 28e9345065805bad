using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ChannelCalc
{
    public partial class ChanCalcForm : UserControl
    {
        /// <summary>
        /// Panels hidden at start: panelTest and panelcalculatebtn overlap the keypad.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTest = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnCtl = new System.Windows.Forms.Button();
            this.btnBkspace = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.formulaBox = new System.Windows.Forms.TextBox();
            this.bntC15 = new System.Windows.Forms.Button();
            this.bntC09 = new System.Windows.Forms.Button();
            this.bntC03 = new System.Windows.Forms.Button();
            this.btnEq = new System.Windows.Forms.Button();
            this.bnt3 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.bntC14 = new System.Windows.Forms.Button();
            this.bntC08 = new System.Windows.Forms.Button();
            this.bntC02 = new System.Windows.Forms.Button();
            this.btnDec = new System.Windows.Forms.Button();
            this.bnt2 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btnC13 = new System.Windows.Forms.Button();
            this.btnC07 = new System.Windows.Forms.Button();
            this.btnC01 = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.tn4 = new System.Windows.Forms.Button();
            this.btn7 = new System.Windows.Forms.Button();
            this.panelcalculatebtn = new System.Windows.Forms.Panel();
            this.btnCal = new System.Windows.Forms.Button();
            this.finalResultBox = new System.Windows.Forms.TextBox();
            this.bntC18 = new System.Windows.Forms.Button();
            this.bntC12 = new System.Windows.Forms.Button();
            this.bntC06 = new System.Windows.Forms.Button();
            this.btnTan = new System.Windows.Forms.Button();
            this.btnCos = new System.Windows.Forms.Button();
            this.btnSin = new System.Windows.Forms.Button();
            this.btnCloseB = new System.Windows.Forms.Button();
            this.bntC17 = new System.Windows.Forms.Button();
            this.bntC11 = new System.Windows.Forms.Button();
            this.bntC05 = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnx2y = new System.Windows.Forms.Button();
            this.btnSqrt = new System.Windows.Forms.Button();
            this.btnOpenB = new System.Windows.Forms.Button();
            this.bntC16 = new System.Windows.Forms.Button();
            this.bntC10 = new System.Windows.Forms.Button();
            this.bntC04 = new System.Windows.Forms.Button();
            this.btnPlu = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnMult = new System.Windows.Forms.Button();
            this.btnDiv = new System.Windows.Forms.Button();
            this.paneldefinefunct = new System.Windows.Forms.Panel();
            this.functcheckBox = new System.Windows.Forms.CheckBox();
            this.panelConst = new System.Windows.Forms.Panel();
            this.textBoxK = new System.Windows.Forms.TextBox();
            this.textBoxJ = new System.Windows.Forms.TextBox();
            this.textBoxI = new System.Windows.Forms.TextBox();
            this.textBoxZ = new System.Windows.Forms.TextBox();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.btnK = new System.Windows.Forms.Button();
            this.btnJ = new System.Windows.Forms.Button();
            this.btnI = new System.Windows.Forms.Button();
            this.btnZ = new System.Windows.Forms.Button();
            this.btnY = new System.Windows.Forms.Button();
            this.btnX = new System.Windows.Forms.Button();
            this.checkBoxFormula = new System.Windows.Forms.CheckBox();
            this.panelFunct = new System.Windows.Forms.Panel();
            this.btnF6 = new System.Windows.Forms.Button();
            this.btnF5 = new System.Windows.Forms.Button();
            this.btnF4 = new System.Windows.Forms.Button();
            this.btnF3 = new System.Windows.Forms.Button();
            this.btnF2 = new System.Windows.Forms.Button();
            this.funclabel = new System.Windows.Forms.Label();
            this.btnF1 = new System.Windows.Forms.Button();
            this.panelTest = new System.Windows.Forms.Panel();
            this.textBoxC18 = new System.Windows.Forms.TextBox();
            this.textBoxC15 = new System.Windows.Forms.TextBox();
            this.textBoxC12 = new System.Windows.Forms.TextBox();
            this.textBoxC09 = new System.Windows.Forms.TextBox();
            this.textBoxC06 = new System.Windows.Forms.TextBox();
            this.textBoxC03 = new System.Windows.Forms.TextBox();
            this.labelC18 = new System.Windows.Forms.Label();
            this.labelC15 = new System.Windows.Forms.Label();
            this.labelC12 = new System.Windows.Forms.Label();
            this.labelC09 = new System.Windows.Forms.Label();
            this.labelC06 = new System.Windows.Forms.Label();
            this.labelC03 = new System.Windows.Forms.Label();
            this.textBoxC17 = new System.Windows.Forms.TextBox();
            this.textBoxC14 = new System.Windows.Forms.TextBox();
            this.textBoxC11 = new System.Windows.Forms.TextBox();
            this.textBoxC08 = new System.Windows.Forms.TextBox();
            this.textBoxC05 = new System.Windows.Forms.TextBox();
            this.textBoxC02 = new System.Windows.Forms.TextBox();
            this.labelC17 = new System.Windows.Forms.Label();
            this.labelC14 = new System.Windows.Forms.Label();
            this.labelC11 = new System.Windows.Forms.Label();
            this.labelC08 = new System.Windows.Forms.Label();
            this.labelC05 = new System.Windows.Forms.Label();
            this.labelC02 = new System.Windows.Forms.Label();
            this.textBoxC16 = new System.Windows.Forms.TextBox();
            this.textBoxC13 = new System.Windows.Forms.TextBox();
            this.textBoxC10 = new System.Windows.Forms.TextBox();
            this.textBoxC07 = new System.Windows.Forms.TextBox();
            this.textBoxC04 = new System.Windows.Forms.TextBox();
            this.textBoxC01 = new System.Windows.Forms.TextBox();
            this.labelC16 = new System.Windows.Forms.Label();
            this.labelC13 = new System.Windows.Forms.Label();
            this.labelC10 = new System.Windows.Forms.Label();
            this.labelC07 = new System.Windows.Forms.Label();
            this.labelC04 = new System.Windows.Forms.Label();
            this.labelC01 = new System.Windows.Forms.Label();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panelcalculatebtn.SuspendLayout();
            this.paneldefinefunct.SuspendLayout();
            this.panelConst.SuspendLayout();
            this.panelFunct.SuspendLayout();
            this.panelTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            this.btnTest.BackColor = SystemColors.ControlDark;
            this.btnTest.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTest.Location = new Point(180, 23);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(64, 23);
            this.btnTest.TabIndex = 11;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = SystemColors.ControlDark;
            this.btnRight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.Location = new Point(250, 23);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(30, 23);
            this.btnRight.TabIndex = 10;
            this.btnRight.Text = "►";
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnCtl
            // 
            this.btnCtl.BackColor = SystemColors.ControlDark;
            this.btnCtl.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCtl.Location = new Point(110, 23);
            this.btnCtl.Name = "btnCtl";
            this.btnCtl.Size = new Size(64, 23);
            this.btnCtl.TabIndex = 9;
            this.btnCtl.Text = "Clear";
            this.btnCtl.UseVisualStyleBackColor = false;
            this.btnCtl.Click += new System.EventHandler(this.btnCtl_Click);
            // 
            // btnBkspace
            // 
            this.btnBkspace.BackColor = SystemColors.ControlDark;
            this.btnBkspace.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBkspace.Location = new Point(40, 23);
            this.btnBkspace.Name = "btnBkspace";
            this.btnBkspace.Size = new Size(64, 23);
            this.btnBkspace.TabIndex = 8;
            this.btnBkspace.Text = "Delete";
            this.btnBkspace.UseVisualStyleBackColor = false;
            this.btnBkspace.Click += new System.EventHandler(this.btnBkspace_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = SystemColors.ControlDark;
            this.btnLeft.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.Location = new Point(4, 23);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(30, 23);
            this.btnLeft.TabIndex = 7;
            this.btnLeft.Text = "◄";
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // formulaBox
            // 
            this.formulaBox.BackColor = Color.PaleGreen;
            this.formulaBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.formulaBox.Location = new Point(3, 1);
            this.formulaBox.Name = "formulaBox";
            this.formulaBox.Size = new Size(482, 21);
            this.formulaBox.TabIndex = 6;
            // 
            // bntC15
            // 
            this.bntC15.BackColor = SystemColors.ControlDark;
            this.bntC15.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC15.Location = new Point(100, 186);
            this.bntC15.Name = "bntC15";
            this.bntC15.Size = new Size(42, 21);
            this.bntC15.TabIndex = 47;
            this.bntC15.Text = "C15";
            this.bntC15.UseVisualStyleBackColor = false;
            this.bntC15.Click += new System.EventHandler(this.bntC15_Click);
            // 
            // bntC09
            // 
            this.bntC09.BackColor = SystemColors.ControlDark;
            this.bntC09.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC09.Location = new Point(100, 163);
            this.bntC09.Name = "bntC09";
            this.bntC09.Size = new Size(42, 21);
            this.bntC09.TabIndex = 46;
            this.bntC09.Text = "C09";
            this.bntC09.UseVisualStyleBackColor = false;
            this.bntC09.Click += new System.EventHandler(this.bntC09_Click);
            // 
            // bntC03
            // 
            this.bntC03.BackColor = SystemColors.ControlDark;
            this.bntC03.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC03.Location = new Point(100, 140);
            this.bntC03.Name = "bntC03";
            this.bntC03.Size = new Size(42, 21);
            this.bntC03.TabIndex = 45;
            this.bntC03.Text = "C03";
            this.bntC03.UseVisualStyleBackColor = false;
            this.bntC03.Click += new System.EventHandler(this.bntC03_Click);
            // 
            // btnEq
            // 
            this.btnEq.BackColor = SystemColors.ControlDark;
            this.btnEq.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEq.Location = new Point(100, 117);
            this.btnEq.Name = "btnEq";
            this.btnEq.Size = new Size(42, 21);
            this.btnEq.TabIndex = 44;
            this.btnEq.Text = "=";
            this.btnEq.UseVisualStyleBackColor = false;
            this.btnEq.Click += new System.EventHandler(this.btnEq_Click);
            // 
            // bnt3
            // 
            this.bnt3.BackColor = SystemColors.ControlDark;
            this.bnt3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnt3.Location = new Point(100, 94);
            this.bnt3.Name = "bnt3";
            this.bnt3.Size = new Size(42, 21);
            this.bnt3.TabIndex = 43;
            this.bnt3.Text = "3";
            this.bnt3.UseVisualStyleBackColor = false;
            this.bnt3.Click += new System.EventHandler(this.bnt3_Click);
            // 
            // btn6
            // 
            this.btn6.BackColor = SystemColors.ControlDark;
            this.btn6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn6.Location = new Point(100, 71);
            this.btn6.Name = "btn6";
            this.btn6.Size = new Size(42, 21);
            this.btn6.TabIndex = 42;
            this.btn6.Text = "6";
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.Click += new System.EventHandler(this.btn6_Click);
            // 
            // btn9
            // 
            this.btn9.BackColor = SystemColors.ControlDark;
            this.btn9.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn9.Location = new Point(100, 48);
            this.btn9.Name = "btn9";
            this.btn9.Size = new Size(42, 21);
            this.btn9.TabIndex = 41;
            this.btn9.Text = "9";
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.Click += new System.EventHandler(this.btn9_Click);
            // 
            // bntC14
            // 
            this.bntC14.BackColor = SystemColors.ControlDark;
            this.bntC14.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC14.Location = new Point(52, 186);
            this.bntC14.Name = "bntC14";
            this.bntC14.Size = new Size(42, 21);
            this.bntC14.TabIndex = 40;
            this.bntC14.Text = "C14";
            this.bntC14.UseVisualStyleBackColor = false;
            this.bntC14.Click += new System.EventHandler(this.bntC14_Click);
            // 
            // bntC08
            // 
            this.bntC08.BackColor = SystemColors.ControlDark;
            this.bntC08.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC08.Location = new Point(52, 163);
            this.bntC08.Name = "bntC08";
            this.bntC08.Size = new Size(42, 21);
            this.bntC08.TabIndex = 39;
            this.bntC08.Text = "C08";
            this.bntC08.UseVisualStyleBackColor = false;
            this.bntC08.Click += new System.EventHandler(this.bntC08_Click);
            // 
            // bntC02
            // 
            this.bntC02.BackColor = SystemColors.ControlDark;
            this.bntC02.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC02.Location = new Point(52, 140);
            this.bntC02.Name = "bntC02";
            this.bntC02.Size = new Size(42, 21);
            this.bntC02.TabIndex = 38;
            this.bntC02.Text = "C02";
            this.bntC02.UseVisualStyleBackColor = false;
            this.bntC02.Click += new System.EventHandler(this.bntC02_Click);
            // 
            // btnDec
            // 
            this.btnDec.BackColor = SystemColors.ControlDark;
            this.btnDec.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDec.Location = new Point(52, 117);
            this.btnDec.Name = "btnDec";
            this.btnDec.Size = new Size(42, 21);
            this.btnDec.TabIndex = 37;
            this.btnDec.Text = ".";
            this.btnDec.UseVisualStyleBackColor = false;
            this.btnDec.Click += new System.EventHandler(this.btnDec_Click);
            // 
            // bnt2
            // 
            this.bnt2.BackColor = SystemColors.ControlDark;
            this.bnt2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnt2.Location = new Point(52, 94);
            this.bnt2.Name = "bnt2";
            this.bnt2.Size = new Size(42, 21);
            this.bnt2.TabIndex = 36;
            this.bnt2.Text = "2";
            this.bnt2.UseVisualStyleBackColor = false;
            this.bnt2.Click += new System.EventHandler(this.bnt2_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = SystemColors.ControlDark;
            this.btn5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn5.Location = new Point(52, 71);
            this.btn5.Name = "btn5";
            this.btn5.Size = new Size(42, 21);
            this.btn5.TabIndex = 35;
            this.btn5.Text = "5";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new System.EventHandler(this.btn5_Click);
            // 
            // btn8
            // 
            this.btn8.BackColor = SystemColors.ControlDark;
            this.btn8.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn8.Location = new Point(52, 48);
            this.btn8.Name = "btn8";
            this.btn8.Size = new Size(42, 21);
            this.btn8.TabIndex = 34;
            this.btn8.Text = "8";
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.Click += new System.EventHandler(this.btn8_Click);
            // 
            // btnC13
            // 
            this.btnC13.BackColor = SystemColors.ControlDark;
            this.btnC13.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnC13.Location = new Point(4, 186);
            this.btnC13.Name = "btnC13";
            this.btnC13.Size = new Size(42, 21);
            this.btnC13.TabIndex = 33;
            this.btnC13.Text = "C13";
            this.btnC13.UseVisualStyleBackColor = false;
            this.btnC13.Click += new System.EventHandler(this.btnC13_Click);
            // 
            // btnC07
            // 
            this.btnC07.BackColor = SystemColors.ControlDark;
            this.btnC07.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnC07.Location = new Point(4, 163);
            this.btnC07.Name = "btnC07";
            this.btnC07.Size = new Size(42, 21);
            this.btnC07.TabIndex = 32;
            this.btnC07.Text = "C07";
            this.btnC07.UseVisualStyleBackColor = false;
            this.btnC07.Click += new System.EventHandler(this.btnC07_Click);
            // 
            // btnC01
            // 
            this.btnC01.BackColor = SystemColors.ControlDark;
            this.btnC01.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnC01.Location = new Point(4, 140);
            this.btnC01.Name = "btnC01";
            this.btnC01.Size = new Size(42, 21);
            this.btnC01.TabIndex = 31;
            this.btnC01.Text = "C01";
            this.btnC01.UseVisualStyleBackColor = false;
            this.btnC01.Click += new System.EventHandler(this.btnC01_Click);
            // 
            // btn0
            // 
            this.btn0.BackColor = SystemColors.ControlDark;
            this.btn0.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn0.Location = new Point(4, 117);
            this.btn0.Name = "btn0";
            this.btn0.Size = new Size(42, 21);
            this.btn0.TabIndex = 30;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.Click += new System.EventHandler(this.btn0_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = SystemColors.ControlDark;
            this.btn1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Location = new Point(4, 94);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(42, 21);
            this.btn1.TabIndex = 29;
            this.btn1.Text = "1";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // tn4
            // 
            this.tn4.BackColor = SystemColors.ControlDark;
            this.tn4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tn4.Location = new Point(4, 71);
            this.tn4.Name = "tn4";
            this.tn4.Size = new Size(42, 21);
            this.tn4.TabIndex = 28;
            this.tn4.Text = "4";
            this.tn4.UseVisualStyleBackColor = false;
            this.tn4.Click += new System.EventHandler(this.tn4_Click);
            // 
            // btn7
            // 
            this.btn7.BackColor = SystemColors.ControlDark;
            this.btn7.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn7.Location = new Point(4, 48);
            this.btn7.Name = "btn7";
            this.btn7.Size = new Size(42, 21);
            this.btn7.TabIndex = 27;
            this.btn7.Text = "7";
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.Click += new System.EventHandler(this.btn7_Click);
            // 
            // panelcalculatebtn
            // 
            this.panelcalculatebtn.BackColor = SystemColors.ControlDark;
            this.panelcalculatebtn.Controls.Add(this.btnCal);
            this.panelcalculatebtn.Controls.Add(this.finalResultBox);
            this.panelcalculatebtn.Location = new Point(4, 140);
            this.panelcalculatebtn.Name = "panelcalculatebtn";
            this.panelcalculatebtn.Size = new Size(139, 70);
            this.panelcalculatebtn.TabIndex = 48;
            this.panelcalculatebtn.Visible = false;
            // 
            // btnCal
            // 
            this.btnCal.Image = global::Navigator6000.Properties.Resources.button_calculate_44x39;
            this.btnCal.Location = new Point(46, 27);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new Size(44, 39);
            this.btnCal.TabIndex = 51;
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
            // 
            // finalResultBox
            // 
            this.finalResultBox.BackColor = Color.LightBlue;
            this.finalResultBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.finalResultBox.Location = new Point(3, 4);
            this.finalResultBox.Name = "finalResultBox";
            this.finalResultBox.Size = new Size(133, 21);
            this.finalResultBox.TabIndex = 50;
            // 
            // bntC18
            // 
            this.bntC18.BackColor = SystemColors.ControlDark;
            this.bntC18.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC18.Location = new Point(244, 186);
            this.bntC18.Name = "bntC18";
            this.bntC18.Size = new Size(42, 21);
            this.bntC18.TabIndex = 69;
            this.bntC18.Text = "C18";
            this.bntC18.UseVisualStyleBackColor = false;
            this.bntC18.Click += new System.EventHandler(this.bntC18_Click);
            // 
            // bntC12
            // 
            this.bntC12.BackColor = SystemColors.ControlDark;
            this.bntC12.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC12.Location = new Point(244, 163);
            this.bntC12.Name = "bntC12";
            this.bntC12.Size = new Size(42, 21);
            this.bntC12.TabIndex = 68;
            this.bntC12.Text = "C12";
            this.bntC12.UseVisualStyleBackColor = false;
            this.bntC12.Click += new System.EventHandler(this.bntC12_Click);
            // 
            // bntC06
            // 
            this.bntC06.BackColor = SystemColors.ControlDark;
            this.bntC06.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC06.Location = new Point(244, 140);
            this.bntC06.Name = "bntC06";
            this.bntC06.Size = new Size(42, 21);
            this.bntC06.TabIndex = 67;
            this.bntC06.Text = "C06";
            this.bntC06.UseVisualStyleBackColor = false;
            this.bntC06.Click += new System.EventHandler(this.bntC06_Click);
            // 
            // btnTan
            // 
            this.btnTan.BackColor = SystemColors.ControlDark;
            this.btnTan.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTan.Location = new Point(244, 117);
            this.btnTan.Name = "btnTan";
            this.btnTan.Size = new Size(42, 21);
            this.btnTan.TabIndex = 66;
            this.btnTan.Text = "tan";
            this.btnTan.UseVisualStyleBackColor = false;
            this.btnTan.Click += new System.EventHandler(this.btnTan_Click);
            // 
            // btnCos
            // 
            this.btnCos.BackColor = SystemColors.ControlDark;
            this.btnCos.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCos.Location = new Point(244, 94);
            this.btnCos.Name = "btnCos";
            this.btnCos.Size = new Size(42, 21);
            this.btnCos.TabIndex = 65;
            this.btnCos.Text = "cos";
            this.btnCos.UseVisualStyleBackColor = false;
            this.btnCos.Click += new System.EventHandler(this.btnCos_Click);
            // 
            // btnSin
            // 
            this.btnSin.BackColor = SystemColors.ControlDark;
            this.btnSin.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSin.Location = new Point(244, 71);
            this.btnSin.Name = "btnSin";
            this.btnSin.Size = new Size(42, 21);
            this.btnSin.TabIndex = 64;
            this.btnSin.Text = "sin";
            this.btnSin.UseVisualStyleBackColor = false;
            this.btnSin.Click += new System.EventHandler(this.btnSin_Click);
            // 
            // btnCloseB
            // 
            this.btnCloseB.BackColor = SystemColors.ControlDark;
            this.btnCloseB.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseB.Location = new Point(244, 48);
            this.btnCloseB.Name = "btnCloseB";
            this.btnCloseB.Size = new Size(42, 21);
            this.btnCloseB.TabIndex = 63;
            this.btnCloseB.Text = ")";
            this.btnCloseB.UseVisualStyleBackColor = false;
            this.btnCloseB.Click += new System.EventHandler(this.btnCloseB_Click);
            // 
            // bntC17
            // 
            this.bntC17.BackColor = SystemColors.ControlDark;
            this.bntC17.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC17.Location = new Point(196, 186);
            this.bntC17.Name = "bntC17";
            this.bntC17.Size = new Size(42, 21);
            this.bntC17.TabIndex = 62;
            this.bntC17.Text = "C17";
            this.bntC17.UseVisualStyleBackColor = false;
            this.bntC17.Click += new System.EventHandler(this.bntC17_Click);
            // 
            // bntC11
            // 
            this.bntC11.BackColor = SystemColors.ControlDark;
            this.bntC11.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC11.Location = new Point(196, 163);
            this.bntC11.Name = "bntC11";
            this.bntC11.Size = new Size(42, 21);
            this.bntC11.TabIndex = 61;
            this.bntC11.Text = "C11";
            this.bntC11.UseVisualStyleBackColor = false;
            this.bntC11.Click += new System.EventHandler(this.bntC11_Click);
            // 
            // bntC05
            // 
            this.bntC05.BackColor = SystemColors.ControlDark;
            this.bntC05.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC05.Location = new Point(196, 140);
            this.bntC05.Name = "bntC05";
            this.bntC05.Size = new Size(42, 21);
            this.bntC05.TabIndex = 60;
            this.bntC05.Text = "C05";
            this.bntC05.UseVisualStyleBackColor = false;
            this.bntC05.Click += new System.EventHandler(this.bntC05_Click);
            // 
            // btnLog
            // 
            this.btnLog.BackColor = SystemColors.ControlDark;
            this.btnLog.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLog.Location = new Point(196, 117);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new Size(42, 21);
            this.btnLog.TabIndex = 59;
            this.btnLog.Text = "log";
            this.btnLog.UseVisualStyleBackColor = false;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnx2y
            // 
            this.btnx2y.BackColor = SystemColors.ControlDark;
            this.btnx2y.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnx2y.Location = new Point(196, 94);
            this.btnx2y.Name = "btnx2y";
            this.btnx2y.Size = new Size(42, 21);
            this.btnx2y.TabIndex = 58;
            this.btnx2y.Text = "x^y";
            this.btnx2y.UseVisualStyleBackColor = false;
            this.btnx2y.Click += new System.EventHandler(this.btnx2y_Click);
            // 
            // btnSqrt
            // 
            this.btnSqrt.BackColor = SystemColors.ControlDark;
            this.btnSqrt.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSqrt.Location = new Point(196, 71);
            this.btnSqrt.Name = "btnSqrt";
            this.btnSqrt.Size = new Size(42, 21);
            this.btnSqrt.TabIndex = 57;
            this.btnSqrt.Text = "sqrt";
            this.btnSqrt.UseVisualStyleBackColor = false;
            this.btnSqrt.Click += new System.EventHandler(this.btnSqrt_Click);
            // 
            // btnOpenB
            // 
            this.btnOpenB.BackColor = SystemColors.ControlDark;
            this.btnOpenB.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenB.Location = new Point(196, 48);
            this.btnOpenB.Name = "btnOpenB";
            this.btnOpenB.Size = new Size(42, 21);
            this.btnOpenB.TabIndex = 56;
            this.btnOpenB.Text = "(";
            this.btnOpenB.UseVisualStyleBackColor = false;
            this.btnOpenB.Click += new System.EventHandler(this.btnOpenB_Click);
            // 
            // bntC16
            // 
            this.bntC16.BackColor = SystemColors.ControlDark;
            this.bntC16.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC16.Location = new Point(148, 186);
            this.bntC16.Name = "bntC16";
            this.bntC16.Size = new Size(42, 21);
            this.bntC16.TabIndex = 55;
            this.bntC16.Text = "C16";
            this.bntC16.UseVisualStyleBackColor = false;
            this.bntC16.Click += new System.EventHandler(this.bntC16_Click);
            // 
            // bntC10
            // 
            this.bntC10.BackColor = SystemColors.ControlDark;
            this.bntC10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC10.Location = new Point(148, 163);
            this.bntC10.Name = "bntC10";
            this.bntC10.Size = new Size(42, 21);
            this.bntC10.TabIndex = 54;
            this.bntC10.Text = "C10";
            this.bntC10.UseVisualStyleBackColor = false;
            this.bntC10.Click += new System.EventHandler(this.bntC10_Click);
            // 
            // bntC04
            // 
            this.bntC04.BackColor = SystemColors.ControlDark;
            this.bntC04.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bntC04.Location = new Point(148, 140);
            this.bntC04.Name = "bntC04";
            this.bntC04.Size = new Size(42, 21);
            this.bntC04.TabIndex = 53;
            this.bntC04.Text = "C04";
            this.bntC04.UseVisualStyleBackColor = false;
            this.bntC04.Click += new System.EventHandler(this.bntC04_Click);
            // 
            // btnPlu
            // 
            this.btnPlu.BackColor = SystemColors.ControlDark;
            this.btnPlu.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPlu.Location = new Point(148, 117);
            this.btnPlu.Name = "btnPlu";
            this.btnPlu.Size = new Size(42, 21);
            this.btnPlu.TabIndex = 52;
            this.btnPlu.Text = "+";
            this.btnPlu.UseVisualStyleBackColor = false;
            this.btnPlu.Click += new System.EventHandler(this.btnPlu_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = SystemColors.ControlDark;
            this.btnMin.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnMin.Location = new Point(148, 94);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(42, 21);
            this.btnMin.TabIndex = 51;
            this.btnMin.Text = "-";
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnMult
            // 
            this.btnMult.BackColor = SystemColors.ControlDark;
            this.btnMult.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnMult.Location = new Point(148, 71);
            this.btnMult.Name = "btnMult";
            this.btnMult.Size = new Size(42, 21);
            this.btnMult.TabIndex = 50;
            this.btnMult.Text = "x";
            this.btnMult.UseVisualStyleBackColor = false;
            this.btnMult.Click += new System.EventHandler(this.btnMult_Click);
            // 
            // btnDiv
            // 
            this.btnDiv.BackColor = SystemColors.ControlDark;
            this.btnDiv.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDiv.Location = new Point(148, 48);
            this.btnDiv.Name = "btnDiv";
            this.btnDiv.Size = new Size(42, 21);
            this.btnDiv.TabIndex = 49;
            this.btnDiv.Text = "/";
            this.btnDiv.UseVisualStyleBackColor = false;
            this.btnDiv.Click += new System.EventHandler(this.btnDiv_Click);
            // 
            // paneldefinefunct
            // 
            this.paneldefinefunct.BackColor = Color.PaleTurquoise;
            this.paneldefinefunct.Controls.Add(this.functcheckBox);
            this.paneldefinefunct.Location = new Point(291, 186);
            this.paneldefinefunct.Name = "paneldefinefunct";
            this.paneldefinefunct.Size = new Size(109, 21);
            this.paneldefinefunct.TabIndex = 72;
            // 
            // functcheckBox
            // 
            this.functcheckBox.AutoSize = true;
            this.functcheckBox.Location = new Point(6, 2);
            this.functcheckBox.Name = "functcheckBox";
            this.functcheckBox.Size = new Size(90, 17);
            this.functcheckBox.TabIndex = 49;
            this.functcheckBox.Text = "Define Funct.";
            this.functcheckBox.UseVisualStyleBackColor = true;
            this.functcheckBox.CheckedChanged += new System.EventHandler(this.functcheckBox_CheckedChanged);
            // 
            // panelConst
            // 
            this.panelConst.BackColor = Color.Wheat;
            this.panelConst.Controls.Add(this.textBoxK);
            this.panelConst.Controls.Add(this.textBoxJ);
            this.panelConst.Controls.Add(this.textBoxI);
            this.panelConst.Controls.Add(this.textBoxZ);
            this.panelConst.Controls.Add(this.textBoxY);
            this.panelConst.Controls.Add(this.textBoxX);
            this.panelConst.Controls.Add(this.btnK);
            this.panelConst.Controls.Add(this.btnJ);
            this.panelConst.Controls.Add(this.btnI);
            this.panelConst.Controls.Add(this.btnZ);
            this.panelConst.Controls.Add(this.btnY);
            this.panelConst.Controls.Add(this.btnX);
            this.panelConst.Controls.Add(this.checkBoxFormula);
            this.panelConst.Location = new Point(360, 23);
            this.panelConst.Name = "panelConst";
            this.panelConst.Size = new Size(125, 163);
            this.panelConst.TabIndex = 71;
            // 
            // textBoxK
            // 
            this.textBoxK.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxK.Location = new Point(57, 141);
            this.textBoxK.Name = "textBoxK";
            this.textBoxK.Size = new Size(65, 21);
            this.textBoxK.TabIndex = 54;
            this.textBoxK.Validated += new System.EventHandler(this.textBoxX_Validated);
            // 
            // textBoxJ
            // 
            this.textBoxJ.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxJ.Location = new Point(57, 118);
            this.textBoxJ.Name = "textBoxJ";
            this.textBoxJ.Size = new Size(65, 21);
            this.textBoxJ.TabIndex = 53;
            this.textBoxJ.Validated += new System.EventHandler(this.textBoxX_Validated);
            // 
            // textBoxI
            // 
            this.textBoxI.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxI.Location = new Point(57, 95);
            this.textBoxI.Name = "textBoxI";
            this.textBoxI.Size = new Size(65, 21);
            this.textBoxI.TabIndex = 52;
            this.textBoxI.Validated += new System.EventHandler(this.textBoxX_Validated);
            // 
            // textBoxZ
            // 
            this.textBoxZ.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxZ.Location = new Point(57, 72);
            this.textBoxZ.Name = "textBoxZ";
            this.textBoxZ.Size = new Size(65, 21);
            this.textBoxZ.TabIndex = 51;
            this.textBoxZ.Validated += new System.EventHandler(this.textBoxX_Validated);
            // 
            // textBoxY
            // 
            this.textBoxY.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxY.Location = new Point(57, 49);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new Size(65, 21);
            this.textBoxY.TabIndex = 50;
            this.textBoxY.Validated += new System.EventHandler(this.textBoxX_Validated);
            // 
            // textBoxX
            // 
            this.textBoxX.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxX.Location = new Point(57, 26);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new Size(65, 21);
            this.textBoxX.TabIndex = 49;
            this.textBoxX.Validated += new System.EventHandler(this.textBoxX_Validated);
            // 
            // btnK
            // 
            this.btnK.BackColor = SystemColors.ControlDark;
            this.btnK.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnK.Location = new Point(9, 141);
            this.btnK.Name = "btnK";
            this.btnK.Size = new Size(42, 21);
            this.btnK.TabIndex = 48;
            this.btnK.Text = "K";
            this.btnK.UseVisualStyleBackColor = false;
            this.btnK.Click += new System.EventHandler(this.btnK_Click);
            // 
            // btnJ
            // 
            this.btnJ.BackColor = SystemColors.ControlDark;
            this.btnJ.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnJ.Location = new Point(9, 118);
            this.btnJ.Name = "btnJ";
            this.btnJ.Size = new Size(42, 21);
            this.btnJ.TabIndex = 47;
            this.btnJ.Text = "J";
            this.btnJ.UseVisualStyleBackColor = false;
            this.btnJ.Click += new System.EventHandler(this.btnJ_Click);
            // 
            // btnI
            // 
            this.btnI.BackColor = SystemColors.ControlDark;
            this.btnI.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnI.Location = new Point(9, 95);
            this.btnI.Name = "btnI";
            this.btnI.Size = new Size(42, 21);
            this.btnI.TabIndex = 46;
            this.btnI.Text = "I";
            this.btnI.UseVisualStyleBackColor = false;
            this.btnI.Click += new System.EventHandler(this.btnI_Click);
            // 
            // btnZ
            // 
            this.btnZ.BackColor = SystemColors.ControlDark;
            this.btnZ.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnZ.Location = new Point(9, 72);
            this.btnZ.Name = "btnZ";
            this.btnZ.Size = new Size(42, 21);
            this.btnZ.TabIndex = 45;
            this.btnZ.Text = "Z";
            this.btnZ.UseVisualStyleBackColor = false;
            this.btnZ.Click += new System.EventHandler(this.btnZ_Click);
            // 
            // btnY
            // 
            this.btnY.BackColor = SystemColors.ControlDark;
            this.btnY.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnY.Location = new Point(9, 49);
            this.btnY.Name = "btnY";
            this.btnY.Size = new Size(42, 21);
            this.btnY.TabIndex = 44;
            this.btnY.Text = "Y";
            this.btnY.UseVisualStyleBackColor = false;
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnX
            // 
            this.btnX.BackColor = SystemColors.ControlDark;
            this.btnX.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnX.Location = new Point(9, 26);
            this.btnX.Name = "btnX";
            this.btnX.Size = new Size(42, 21);
            this.btnX.TabIndex = 43;
            this.btnX.Text = "X";
            this.btnX.UseVisualStyleBackColor = false;
            this.btnX.Click += new System.EventHandler(this.btnX_Click);
            // 
            // checkBoxFormula
            // 
            this.checkBoxFormula.AutoSize = true;
            this.checkBoxFormula.Location = new Point(6, 4);
            this.checkBoxFormula.Name = "checkBoxFormula";
            this.checkBoxFormula.Size = new Size(87, 17);
            this.checkBoxFormula.TabIndex = 0;
            this.checkBoxFormula.Text = "Set Constant";
            this.checkBoxFormula.UseVisualStyleBackColor = true;
            this.checkBoxFormula.CheckedChanged += new System.EventHandler(this.checkBoxFormula_CheckedChanged);
            // 
            // panelFunct
            // 
            this.panelFunct.BackColor = Color.PaleTurquoise;
            this.panelFunct.Controls.Add(this.btnF6);
            this.panelFunct.Controls.Add(this.btnF5);
            this.panelFunct.Controls.Add(this.btnF4);
            this.panelFunct.Controls.Add(this.btnF3);
            this.panelFunct.Controls.Add(this.btnF2);
            this.panelFunct.Controls.Add(this.funclabel);
            this.panelFunct.Controls.Add(this.btnF1);
            this.panelFunct.Location = new Point(292, 23);
            this.panelFunct.Name = "panelFunct";
            this.panelFunct.Size = new Size(68, 163);
            this.panelFunct.TabIndex = 70;
            // 
            // btnF6
            // 
            this.btnF6.BackColor = SystemColors.ControlDark;
            this.btnF6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnF6.Location = new Point(6, 140);
            this.btnF6.Name = "btnF6";
            this.btnF6.Size = new Size(42, 21);
            this.btnF6.TabIndex = 48;
            this.btnF6.Text = "F6";
            this.btnF6.UseVisualStyleBackColor = false;
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF5
            // 
            this.btnF5.BackColor = SystemColors.ControlDark;
            this.btnF5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnF5.Location = new Point(6, 117);
            this.btnF5.Name = "btnF5";
            this.btnF5.Size = new Size(42, 21);
            this.btnF5.TabIndex = 47;
            this.btnF5.Text = "F5";
            this.btnF5.UseVisualStyleBackColor = false;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnF4
            // 
            this.btnF4.BackColor = SystemColors.ControlDark;
            this.btnF4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnF4.Location = new Point(6, 94);
            this.btnF4.Name = "btnF4";
            this.btnF4.Size = new Size(42, 21);
            this.btnF4.TabIndex = 46;
            this.btnF4.Text = "F4";
            this.btnF4.UseVisualStyleBackColor = false;
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnF3
            // 
            this.btnF3.BackColor = SystemColors.ControlDark;
            this.btnF3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnF3.Location = new Point(6, 71);
            this.btnF3.Name = "btnF3";
            this.btnF3.Size = new Size(42, 21);
            this.btnF3.TabIndex = 45;
            this.btnF3.Text = "F3";
            this.btnF3.UseVisualStyleBackColor = false;
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.BackColor = SystemColors.ControlDark;
            this.btnF2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnF2.Location = new Point(5, 48);
            this.btnF2.Name = "btnF2";
            this.btnF2.Size = new Size(42, 21);
            this.btnF2.TabIndex = 44;
            this.btnF2.Text = "F2";
            this.btnF2.UseVisualStyleBackColor = false;
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // funclabel
            // 
            this.funclabel.AutoSize = true;
            this.funclabel.Location = new Point(3, 5);
            this.funclabel.Name = "funclabel";
            this.funclabel.Size = new Size(48, 13);
            this.funclabel.TabIndex = 43;
            this.funclabel.Text = "Function";
            // 
            // btnF1
            // 
            this.btnF1.BackColor = SystemColors.ControlDark;
            this.btnF1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnF1.Location = new Point(5, 25);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new Size(42, 21);
            this.btnF1.TabIndex = 42;
            this.btnF1.Text = "F1";
            this.btnF1.UseVisualStyleBackColor = false;
            this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
            // 
            // panelTest
            // 
            this.panelTest.BackColor = SystemColors.ControlDark;
            this.panelTest.Controls.Add(this.textBoxC18);
            this.panelTest.Controls.Add(this.textBoxC15);
            this.panelTest.Controls.Add(this.textBoxC12);
            this.panelTest.Controls.Add(this.textBoxC09);
            this.panelTest.Controls.Add(this.textBoxC06);
            this.panelTest.Controls.Add(this.textBoxC03);
            this.panelTest.Controls.Add(this.labelC18);
            this.panelTest.Controls.Add(this.labelC15);
            this.panelTest.Controls.Add(this.labelC12);
            this.panelTest.Controls.Add(this.labelC09);
            this.panelTest.Controls.Add(this.labelC06);
            this.panelTest.Controls.Add(this.labelC03);
            this.panelTest.Controls.Add(this.textBoxC17);
            this.panelTest.Controls.Add(this.textBoxC14);
            this.panelTest.Controls.Add(this.textBoxC11);
            this.panelTest.Controls.Add(this.textBoxC08);
            this.panelTest.Controls.Add(this.textBoxC05);
            this.panelTest.Controls.Add(this.textBoxC02);
            this.panelTest.Controls.Add(this.labelC17);
            this.panelTest.Controls.Add(this.labelC14);
            this.panelTest.Controls.Add(this.labelC11);
            this.panelTest.Controls.Add(this.labelC08);
            this.panelTest.Controls.Add(this.labelC05);
            this.panelTest.Controls.Add(this.labelC02);
            this.panelTest.Controls.Add(this.textBoxC16);
            this.panelTest.Controls.Add(this.textBoxC13);
            this.panelTest.Controls.Add(this.textBoxC10);
            this.panelTest.Controls.Add(this.textBoxC07);
            this.panelTest.Controls.Add(this.textBoxC04);
            this.panelTest.Controls.Add(this.textBoxC01);
            this.panelTest.Controls.Add(this.labelC16);
            this.panelTest.Controls.Add(this.labelC13);
            this.panelTest.Controls.Add(this.labelC10);
            this.panelTest.Controls.Add(this.labelC07);
            this.panelTest.Controls.Add(this.labelC04);
            this.panelTest.Controls.Add(this.labelC01);
            this.panelTest.Location = new Point(148, 48);
            this.panelTest.Name = "panelTest";
            this.panelTest.Size = new Size(337, 159);
            this.panelTest.TabIndex = 74;
            this.panelTest.Visible = false;
            // 
            // textBoxC18
            // 
            this.textBoxC18.Location = new Point(259, 124);
            this.textBoxC18.Name = "textBoxC18";
            this.textBoxC18.Size = new Size(57, 20);
            this.textBoxC18.TabIndex = 35;
            this.textBoxC18.Text = "0";
            this.textBoxC18.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC15
            // 
            this.textBoxC15.Location = new Point(259, 99);
            this.textBoxC15.Name = "textBoxC15";
            this.textBoxC15.Size = new Size(57, 20);
            this.textBoxC15.TabIndex = 34;
            this.textBoxC15.Text = "0";
            this.textBoxC15.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC12
            // 
            this.textBoxC12.Location = new Point(259, 75);
            this.textBoxC12.Name = "textBoxC12";
            this.textBoxC12.Size = new Size(57, 20);
            this.textBoxC12.TabIndex = 33;
            this.textBoxC12.Text = "0";
            this.textBoxC12.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC09
            // 
            this.textBoxC09.Location = new Point(259, 51);
            this.textBoxC09.Name = "textBoxC09";
            this.textBoxC09.Size = new Size(57, 20);
            this.textBoxC09.TabIndex = 32;
            this.textBoxC09.Text = "0";
            this.textBoxC09.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC06
            // 
            this.textBoxC06.Location = new Point(259, 27);
            this.textBoxC06.Name = "textBoxC06";
            this.textBoxC06.Size = new Size(57, 20);
            this.textBoxC06.TabIndex = 31;
            this.textBoxC06.Text = "0";
            this.textBoxC06.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC03
            // 
            this.textBoxC03.Location = new Point(259, 3);
            this.textBoxC03.Name = "textBoxC03";
            this.textBoxC03.Size = new Size(57, 20);
            this.textBoxC03.TabIndex = 30;
            this.textBoxC03.Text = "0";
            this.textBoxC03.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // labelC18
            // 
            this.labelC18.AutoSize = true;
            this.labelC18.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC18.Location = new Point(227, 122);
            this.labelC18.Name = "labelC18";
            this.labelC18.Size = new Size(26, 13);
            this.labelC18.TabIndex = 29;
            this.labelC18.Text = "C18";
            // 
            // labelC15
            // 
            this.labelC15.AutoSize = true;
            this.labelC15.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC15.Location = new Point(227, 99);
            this.labelC15.Name = "labelC15";
            this.labelC15.Size = new Size(26, 13);
            this.labelC15.TabIndex = 28;
            this.labelC15.Text = "C15";
            // 
            // labelC12
            // 
            this.labelC12.AutoSize = true;
            this.labelC12.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC12.Location = new Point(227, 76);
            this.labelC12.Name = "labelC12";
            this.labelC12.Size = new Size(26, 13);
            this.labelC12.TabIndex = 27;
            this.labelC12.Text = "C12";
            // 
            // labelC09
            // 
            this.labelC09.AutoSize = true;
            this.labelC09.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC09.Location = new Point(227, 53);
            this.labelC09.Name = "labelC09";
            this.labelC09.Size = new Size(26, 13);
            this.labelC09.TabIndex = 26;
            this.labelC09.Text = "C09";
            // 
            // labelC06
            // 
            this.labelC06.AutoSize = true;
            this.labelC06.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC06.Location = new Point(227, 30);
            this.labelC06.Name = "labelC06";
            this.labelC06.Size = new Size(26, 13);
            this.labelC06.TabIndex = 25;
            this.labelC06.Text = "C06";
            // 
            // labelC03
            // 
            this.labelC03.AutoSize = true;
            this.labelC03.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC03.Location = new Point(227, 7);
            this.labelC03.Name = "labelC03";
            this.labelC03.Size = new Size(26, 13);
            this.labelC03.TabIndex = 24;
            this.labelC03.Text = "C03";
            // 
            // textBoxC17
            // 
            this.textBoxC17.Location = new Point(147, 124);
            this.textBoxC17.Name = "textBoxC17";
            this.textBoxC17.Size = new Size(57, 20);
            this.textBoxC17.TabIndex = 23;
            this.textBoxC17.Text = "0";
            this.textBoxC17.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC14
            // 
            this.textBoxC14.Location = new Point(147, 99);
            this.textBoxC14.Name = "textBoxC14";
            this.textBoxC14.Size = new Size(57, 20);
            this.textBoxC14.TabIndex = 22;
            this.textBoxC14.Text = "0";
            this.textBoxC14.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC11
            // 
            this.textBoxC11.Location = new Point(147, 75);
            this.textBoxC11.Name = "textBoxC11";
            this.textBoxC11.Size = new Size(57, 20);
            this.textBoxC11.TabIndex = 21;
            this.textBoxC11.Text = "0";
            this.textBoxC11.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC08
            // 
            this.textBoxC08.Location = new Point(147, 51);
            this.textBoxC08.Name = "textBoxC08";
            this.textBoxC08.Size = new Size(57, 20);
            this.textBoxC08.TabIndex = 20;
            this.textBoxC08.Text = "0";
            this.textBoxC08.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC05
            // 
            this.textBoxC05.Location = new Point(147, 27);
            this.textBoxC05.Name = "textBoxC05";
            this.textBoxC05.Size = new Size(57, 20);
            this.textBoxC05.TabIndex = 19;
            this.textBoxC05.Text = "0";
            this.textBoxC05.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC02
            // 
            this.textBoxC02.Location = new Point(147, 3);
            this.textBoxC02.Name = "textBoxC02";
            this.textBoxC02.Size = new Size(57, 20);
            this.textBoxC02.TabIndex = 18;
            this.textBoxC02.Text = "0";
            this.textBoxC02.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // labelC17
            // 
            this.labelC17.AutoSize = true;
            this.labelC17.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC17.Location = new Point(115, 122);
            this.labelC17.Name = "labelC17";
            this.labelC17.Size = new Size(26, 13);
            this.labelC17.TabIndex = 17;
            this.labelC17.Text = "C17";
            // 
            // labelC14
            // 
            this.labelC14.AutoSize = true;
            this.labelC14.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC14.Location = new Point(115, 99);
            this.labelC14.Name = "labelC14";
            this.labelC14.Size = new Size(26, 13);
            this.labelC14.TabIndex = 16;
            this.labelC14.Text = "C14";
            // 
            // labelC11
            // 
            this.labelC11.AutoSize = true;
            this.labelC11.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC11.Location = new Point(115, 76);
            this.labelC11.Name = "labelC11";
            this.labelC11.Size = new Size(26, 13);
            this.labelC11.TabIndex = 15;
            this.labelC11.Text = "C11";
            // 
            // labelC08
            // 
            this.labelC08.AutoSize = true;
            this.labelC08.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC08.Location = new Point(115, 53);
            this.labelC08.Name = "labelC08";
            this.labelC08.Size = new Size(26, 13);
            this.labelC08.TabIndex = 14;
            this.labelC08.Text = "C08";
            // 
            // labelC05
            // 
            this.labelC05.AutoSize = true;
            this.labelC05.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC05.Location = new Point(115, 30);
            this.labelC05.Name = "labelC05";
            this.labelC05.Size = new Size(26, 13);
            this.labelC05.TabIndex = 13;
            this.labelC05.Text = "C05";
            // 
            // labelC02
            // 
            this.labelC02.AutoSize = true;
            this.labelC02.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC02.Location = new Point(115, 7);
            this.labelC02.Name = "labelC02";
            this.labelC02.Size = new Size(26, 13);
            this.labelC02.TabIndex = 12;
            this.labelC02.Text = "C02";
            // 
            // textBoxC16
            // 
            this.textBoxC16.Location = new Point(39, 124);
            this.textBoxC16.Name = "textBoxC16";
            this.textBoxC16.Size = new Size(57, 20);
            this.textBoxC16.TabIndex = 11;
            this.textBoxC16.Text = "0";
            this.textBoxC16.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC13
            // 
            this.textBoxC13.Location = new Point(39, 99);
            this.textBoxC13.Name = "textBoxC13";
            this.textBoxC13.Size = new Size(57, 20);
            this.textBoxC13.TabIndex = 10;
            this.textBoxC13.Text = "0";
            this.textBoxC13.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC10
            // 
            this.textBoxC10.Location = new Point(39, 75);
            this.textBoxC10.Name = "textBoxC10";
            this.textBoxC10.Size = new Size(57, 20);
            this.textBoxC10.TabIndex = 9;
            this.textBoxC10.Text = "0";
            this.textBoxC10.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC07
            // 
            this.textBoxC07.Location = new Point(39, 51);
            this.textBoxC07.Name = "textBoxC07";
            this.textBoxC07.Size = new Size(57, 20);
            this.textBoxC07.TabIndex = 8;
            this.textBoxC07.Text = "0";
            this.textBoxC07.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC04
            // 
            this.textBoxC04.Location = new Point(39, 27);
            this.textBoxC04.Name = "textBoxC04";
            this.textBoxC04.Size = new Size(57, 20);
            this.textBoxC04.TabIndex = 7;
            this.textBoxC04.Text = "0";
            this.textBoxC04.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // textBoxC01
            // 
            this.textBoxC01.Location = new Point(39, 3);
            this.textBoxC01.Name = "textBoxC01";
            this.textBoxC01.Size = new Size(57, 20);
            this.textBoxC01.TabIndex = 6;
            this.textBoxC01.Text = "0";
            this.textBoxC01.Validating += new CancelEventHandler(this.textBoxC01_Validating);
            // 
            // labelC16
            // 
            this.labelC16.AutoSize = true;
            this.labelC16.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC16.Location = new Point(7, 122);
            this.labelC16.Name = "labelC16";
            this.labelC16.Size = new Size(26, 13);
            this.labelC16.TabIndex = 5;
            this.labelC16.Text = "C16";
            // 
            // labelC13
            // 
            this.labelC13.AutoSize = true;
            this.labelC13.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC13.Location = new Point(7, 99);
            this.labelC13.Name = "labelC13";
            this.labelC13.Size = new Size(26, 13);
            this.labelC13.TabIndex = 4;
            this.labelC13.Text = "C13";
            // 
            // labelC10
            // 
            this.labelC10.AutoSize = true;
            this.labelC10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC10.Location = new Point(7, 76);
            this.labelC10.Name = "labelC10";
            this.labelC10.Size = new Size(26, 13);
            this.labelC10.TabIndex = 3;
            this.labelC10.Text = "C10";
            // 
            // labelC07
            // 
            this.labelC07.AutoSize = true;
            this.labelC07.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC07.Location = new Point(7, 53);
            this.labelC07.Name = "labelC07";
            this.labelC07.Size = new Size(26, 13);
            this.labelC07.TabIndex = 2;
            this.labelC07.Text = "C07";
            // 
            // labelC04
            // 
            this.labelC04.AutoSize = true;
            this.labelC04.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC04.Location = new Point(7, 30);
            this.labelC04.Name = "labelC04";
            this.labelC04.Size = new Size(26, 13);
            this.labelC04.TabIndex = 1;
            this.labelC04.Text = "C04";
            // 
            // labelC01
            // 
            this.labelC01.AutoSize = true;
            this.labelC01.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelC01.Location = new Point(7, 7);
            this.labelC01.Name = "labelC01";
            this.labelC01.Size = new Size(26, 13);
            this.labelC01.TabIndex = 0;
            this.labelC01.Text = "C01";
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = SystemColors.ControlDark;
            this.btnAccept.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAccept.Image = global::Navigator6000.Properties.Resources.button_accept_42x18;
            this.btnAccept.Location = new Point(443, 188);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(42, 18);
            this.btnAccept.TabIndex = 75;
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = SystemColors.ControlDark;
            this.btnExit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = global::Navigator6000.Properties.Resources.button_cancel_42x18;
            this.btnExit.Location = new Point(400, 188);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(42, 18);
            this.btnExit.TabIndex = 73;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ChanCalcForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelTest);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.paneldefinefunct);
            this.Controls.Add(this.panelConst);
            this.Controls.Add(this.panelFunct);
            this.Controls.Add(this.bntC18);
            this.Controls.Add(this.bntC12);
            this.Controls.Add(this.bntC06);
            this.Controls.Add(this.btnTan);
            this.Controls.Add(this.btnCos);
            this.Controls.Add(this.btnSin);
            this.Controls.Add(this.btnCloseB);
            this.Controls.Add(this.bntC17);
            this.Controls.Add(this.bntC11);
            this.Controls.Add(this.bntC05);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnx2y);
            this.Controls.Add(this.btnSqrt);
            this.Controls.Add(this.btnOpenB);
            this.Controls.Add(this.bntC16);
            this.Controls.Add(this.bntC10);
            this.Controls.Add(this.bntC04);
            this.Controls.Add(this.btnPlu);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnMult);
            this.Controls.Add(this.btnDiv);
            this.Controls.Add(this.panelcalculatebtn);
            this.Controls.Add(this.bntC15);
            this.Controls.Add(this.bntC09);
            this.Controls.Add(this.bntC03);
            this.Controls.Add(this.btnEq);
            this.Controls.Add(this.bnt3);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.bntC14);
            this.Controls.Add(this.bntC08);
            this.Controls.Add(this.bntC02);
            this.Controls.Add(this.btnDec);
            this.Controls.Add(this.bnt2);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btnC13);
            this.Controls.Add(this.btnC07);
            this.Controls.Add(this.btnC01);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.tn4);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnCtl);
            this.Controls.Add(this.btnBkspace);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.formulaBox);
            this.Name = "ChanCalcForm";
            this.Size = new Size(490, 233);
            this.panelcalculatebtn.ResumeLayout(false);
            this.panelcalculatebtn.PerformLayout();
            this.paneldefinefunct.ResumeLayout(false);
            this.paneldefinefunct.PerformLayout();
            this.panelConst.ResumeLayout(false);
            this.panelConst.PerformLayout();
            this.panelFunct.ResumeLayout(false);
            this.panelFunct.PerformLayout();
            this.panelTest.ResumeLayout(false);
            this.panelTest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
