/*
 * Opens a recording in each test's constructor and shows the table tab, then previews or prints
 * the graph and the table. Real printing goes to a file so its pages can be counted afterwards.
 * Graph prints carry a label with the file name and, with passwords on, the signing user and
 * reason; the label is hidden again once printing is done. Dispose resets the static sign-in state
 * on MainForm, which would otherwise carry over into later tests.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Instrumentation.Plotting;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Print preview and print (to a file printer) of the graph and the table,
	/// with the print signature.</summary>
	public class RecordedPrintTests : IDisposable
	{
		static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);
		readonly MainForm form = Recorded.Start();
		readonly Plot plot;

		public RecordedPrintTests()
		{
			Recorded.Open(form, Recorded.Record("print.dat", T0, 30, 2, (c, k) => c * 10 + k));
			plot = Ui.Get<Plot>(form, "dataChartPlot");
			Ui.Get<TabControl>(form, "viewTabControl").SelectedTab = Ui.Get<TabPage>(form, "dttabPage");
		}

		public void Dispose()
		{
			MainForm.m_MasterEnable = false;
			MainForm.m_UserID = "";
			form.Dispose();
		}

		/// <summary>
		/// Counts lines that start with %%Page:, the PostScript page comment, so a three-page print
		/// gives 3. This relies on the file printer writing PostScript.
		/// </summary>
		static int Pages(string ps) => Regex.Matches(File.ReadAllText(ps), @"^%%Page:", RegexOptions.Multiline).Count;

		/// <summary>
		/// The old file is deleted first, so a later existence check or page count can only see
		/// this run's output.
		/// </summary>
		static string ToFile(PrinterSettings settings, string name)
		{
			string ps = Path.Combine(Recorded.Dir, name);
			File.Delete(ps);
			settings.PrintToFile = true;
			settings.PrintFileName = ps;
			return ps;
		}

		[Fact]
		public void GraphPreviewRendersThePlotWithItsFileLabel()
		{
			Ui.Get<TabControl>(form, "datatabControl").SelectedTab = Ui.Get<TabPage>(form, "graphTabPage");
			int pictures = 0;
			// The handler runs for any form shown. The preview's first control holds the rendered
			// pages as pictures, which are counted before the preview is closed so Driving can
			// return.
			Ui.Driving(() => RecordedGraphTests.Press(form, "printPreviewbtn"), DialogResult.OK, (typeof(Form), f =>
			{
				pictures = f.Controls[0].Controls.OfType<PictureBox>().Count(p => p.Image != null);
				f.Close();
			}));
			Assert.Equal(1, pictures);
			// After File: the name is padded into a column. The label is filled in for printing
			// but stays hidden on screen afterwards.
			Assert.EndsWith("File:                     print.dat", plot.Labels[0].Text);
			Assert.False(plot.Labels[0].Visible);
		}

		[Fact]
		public void GraphPreviewFromThePrintBoxRefusesAnEmptyMargin()
		{
			Ui.Get<TabControl>(form, "datatabControl").SelectedTab = Ui.Get<TabPage>(form, "graphTabPage");
			Exception error = null;
			// The blank bottom margin must come back as a single message mentioning the format,
			// not as an exception escaping the preview click.
			var messages = Ui.Driving(() => RecordedGraphTests.Press(form, "printtablebtn"), DialogResult.OK,
				(typeof(PrintDlg), f =>
				{
					Ui.Get<TextBox>(f, "marginbottomtextBox").Text = "";
					try { ((PrintDlg)f).previewBtn.PerformClick(); }
					catch (Exception e) { error = e; }
					f.Close();
				}));
			Assert.Null(error);
			Assert.Contains("format", Assert.Single(messages));
		}

		[Fact]
		public void GraphPrintsAllPagesWithTheSignature()
		{
			Ui.Get<TabControl>(form, "datatabControl").SelectedTab = Ui.Get<TabPage>(form, "graphTabPage");
			string ps = ToFile(plot.PrintAdapter.PrintDialog.PrinterSettings, "graph.ps");
			// with passwords on, the signed-in user signs the print
			MainForm.m_MasterEnable = true;
			Ui.Get<TextBox>(form, "usertextBox").Text = "Admin";
			Ui.Get<TextBox>(form, "passwordtextBox").Text = "23287";
			// Signing in while passwords are enabled sets the static user id that the print
			// signature uses.
			RecordedGraphTests.Press(form, "okbtn");
			Assert.Equal("Admin", MainForm.m_UserID);
			int printers = 0;
			// Two dialogs follow in order. The signature dialog is accepted first; then the print
			// dialog is set to all pages with a page total of 3 and printed.
			var messages = Ui.Driving(() => RecordedGraphTests.Press(form, "printtablebtn"), DialogResult.OK,
				(typeof(PrintSignatureDlg), f =>
				{
					((PrintSignatureDlg)f).acceptbtn.Checked = true;
					((PrintSignatureDlg)f).okbtn.PerformClick();
				}),
				(typeof(PrintDlg), f =>
				{
					var dlg = (PrintDlg)f;
					printers = dlg.printercomboBox.Items.Count;
					dlg.allpageradioButton.Checked = true;
					Ui.Get<ComboBox>(dlg, "totalPagescomboBox").SelectedItem = "3";
					dlg.printbtn.PerformClick();
				}));
			Assert.Empty(messages);
			Assert.NotEqual(0, printers);	// the installed (file) printers are offered
			// The page total of 3 chosen in the print dialog splits the graph into three printed
			// pages.
			Assert.Equal(3, Pages(ps));
			Assert.Contains("Reason:              Accepted", plot.Labels[0].Text);
			// the view is back where it was before the pages were split
			Assert.Equal(T0.ToOADate(), plot.XAxes[0].Min, 6);
		}

		[Fact]
		public void TablePrintsTheSelectedRows()
		{
			// Index 2 of the data tabs shows the grid. Five rows are selected, and printing only
			// the selection fits on one page.
			Ui.Get<TabControl>(form, "datatabControl").SelectedIndex = 2;
			DataGrid grid = Ui.Get<DataGrid>(form, "dataGrid");
			for (int i = 0; i < 5; i++) grid.Select(i);
			string ps = ToFile(Ui.Get<PrintDocument>(form, "tableprintDocument").PrinterSettings, "table.ps");

			var messages = Ui.Driving(() => RecordedGraphTests.Press(form, "printtablebtn"), DialogResult.OK);

			Assert.Single(messages);	// the print dialog, answered OK
			Assert.Equal(1, Pages(ps));
		}
	}
}
