using System;
using System.Windows.Forms;
using global::Navigator6000;
using ChannelCalc;
using ConditionalChanCalc;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Calculated channel (ChanCalcForm) and conditional channel
	/// (ConditionalChanCalcForm), hosted and captioned as MainForm's channel setup does.</summary>
	[Collection("Navigator6000")]
	public class CalcTests : IDisposable
	{
		readonly Form host = new Form();

		public CalcTests()
		{
			Recorded.Install();
			// the captions come from LANGUAGE.csv at start; the editors only need them distinct
			for (int i = 0; i < MainForm.LangCVT.Length; i++)
				if (MainForm.LangCVT[i] == null) MainForm.LangCVT[i] = "LangCVT" + i;
			MainForm.SetSP.ConfigSetup(true);
			host.Show();
		}

		public void Dispose() { host.Dispose(); }

		/// <summary>Clicks keypad buttons as a user does: each takes the focus first.</summary>
		static void Press(Control editor, params string[] buttons)
		{
			foreach (string name in buttons)
			{
				Button b = Ui.Get<Button>(editor, name);
				b.Focus();
				Application.DoEvents();
				b.PerformClick();
				Application.DoEvents();
			}
		}

		ChanCalcForm NewChanCalc(int chan)
		{
			var f = new ChanCalcForm();
			host.Controls.Add(f);
			f.btnTest.Text = MainForm.LangCVT[18];
			f.ChanIndex = chan;
			return f;
		}

		/// <summary>Clicks buttons of an editor that lies in a hidden tab.</summary>
		static void Click(Control editor, params string[] buttons)
		{
			foreach (string name in buttons)
				typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(Ui.Get<Button>(editor, name), new object[] { EventArgs.Empty });
		}

		/// <summary>A main window whose config tabs show channel chan, of channel type typeIndex
		/// (5 calculated, 6 conditional) in the recorder's language table.</summary>
		static MainForm ShowingChannel(int chan, int typeIndex, Action<DCconfig.Config> fill)
		{
			var form = new MainForm();
			ConfigTests.NameLanguageTable();
			MainForm.DataChart.Channels.Channel[chan].Type = MainForm.DC6000LangCVT[typeIndex];
			fill(MainForm.DataChart);
			Ui.Call(form, "LoadConfig");
			Ui.Get<ComboBox>(form, "chancomboBox").SelectedIndex = chan;
			return form;
		}

		[Fact]
		public void CalculatedChannelOpenedInChannelSetupTakesAKeypadFormula()
		{
			using (MainForm form = ShowingChannel(2, 5, c => c.Channels.Channel[2].Point.SourceEquation = "C01"))
			{
				ChanCalcForm f = form.m_ChanCalForm;
				Assert.Equal("C01", f.formulaBox.Text);

				Click(f, "btnMult", "bnt2", "btnPlu", "btnOpenB", "bnt3", "btnMin", "btn1", "btnCloseB");
				Assert.Equal("C01*2+(3-1)", f.formulaBox.Text);
				Click(f, "btnTest");
				f.textBoxC01.Text = "5";
				Assert.Empty(Ui.Driving(() => Click(f, "btnCal")));
				Assert.Equal("12", f.finalResultBox.Text);

				Click(f, "btnTest", "btnAccept");
				Assert.Equal("C01*2+2", MainForm.DataChart.Channels.Channel[2].Point.Equation);
				Assert.Equal("C01*2+(3-1)", MainForm.DataChart.Channels.Channel[2].Point.SourceEquation);
			}
		}

		[Theory]
		[InlineData("2+3*4", "14", -1)]        // * before +
		[InlineData("10-4-3", "3", -1)]        // - from the left
		[InlineData("(C01+1)*2", "12", -1)]    // brackets around a channel
		[InlineData("sqrt(16)+C01", "9", -1)]  // function of a constant
		[InlineData("C01*.5", "2.5", -1)]      // a number may start with its point
		[InlineData("C03=C01*2", "10", -1)]    // result goes to the target channel
		[InlineData("2=C01", "", 21)]          // '=' only after a channel
		[InlineData("C01++2", "", 22)]         // two operators in a row
		[InlineData("C01*s(2)", "", 22)]       // 's' that starts no function (hung the editor)
		[InlineData("C1+1", "", 23)]           // a channel has two digits
		[InlineData("C19+1", "", 23)]          // channels run 01..18
		[InlineData("C01+1)", "", 25)]         // a ')' too many
		[InlineData("(C01+1", "", 26)]         // a '(' not closed
		public void FormulaRules(string formula, string result, int refusal)
		{
			ChanCalcForm f = NewChanCalc(0);
			Press(f, "btnTest");
			f.textBoxC01.Text = "5";
			f.formulaBox.Text = formula;
			var boxes = Ui.Driving(() => Press(f, "btnCal"));
			Assert.Equal(result, f.finalResultBox.Text);
			Assert.Equal(refusal < 0, f.Tested);
			if (refusal < 0) Assert.Empty(boxes);
			else Assert.Contains(boxes, b => b.EndsWith("|" + MainForm.LangCVT[refusal]));
			if (formula.StartsWith("C03=")) Assert.Equal("10", f.textBoxC03.Text);
		}

		[Fact]
		public void FormulasKeepTheKeypadsDecimalPointUnderACommaCulture()
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				FormulaRules("C01*0.5", "2.5", -1);
				ChanCalcForm f = NewChanCalc(0);
				Press(f, "btnTest");
				f.formulaBox.Text = "1.5*3";
				Assert.Empty(Ui.Driving(() => Press(f, "btnCal")));
				Assert.Equal("4.5", f.Final.ToString()); // the equation that Accept stores
				ConditionalChannelPicksTheFormulaByItsCondition("5", "C01>4.5", "True  10");
			}
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
		}

		[Theory]
		[InlineData("5", "C01>3", "True  10")]
		[InlineData("1", "C01>3", "False  -1")]
		[InlineData("5", "C01>>3", "")]
		public void ConditionalChannelPicksTheFormulaByItsCondition(string c01, string condition, string result)
		{
			using (MainForm form = ShowingChannel(4, 6, c => c.Channels.Channel[4].Point.SourceCondition = condition))
			{
				ConditionalChanCalcForm g = form.m_ConditionalChanCalForm;
				Assert.Equal(condition, g.conditionBox.Text);
				host.Controls.Add(g); // the channel setup tab is not on screen here: keys need focus
				Press(g, "btnLeft", "btnRight"); // no formula box chosen yet: nothing moves
				g.trueFormulaBox.Focus();
				Press(g, "btnC01", "btnMult", "bnt2");
				g.falseFormulaBox.Focus();
				Press(g, "btn0", "btnMin", "btn1");
				Assert.Equal("C01*2", g.trueFormulaBox.Text);
				Assert.Equal("0-1", g.falseFormulaBox.Text);

				Press(g, "btnTest", "btnEq"); // the sign key with no channel box chosen yet
				g.textBoxC01.Text = c01;
				Ui.Driving(() => Press(g, "btnCal"));
				Assert.Equal(result, g.finalResultBox.Text);
				Assert.Equal(result != "", g.Tested);

				Press(g, "btnTest", "btnAccept");
				var point = MainForm.DataChart.Channels.Channel[4].Point;
				Assert.Equal(result != "" ? condition : "", point.FinalCondition);
				Assert.Equal(result != "" ? "C01*2" : "", point.FinalTrue);
				Assert.Equal(result != "" ? "-1" : "", point.FinalFalse);
				Assert.Equal(condition, point.SourceCondition);
			}
		}
	}
}
