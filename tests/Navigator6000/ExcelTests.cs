using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Excel export and daily report: the CSV is written and opened in Excel (the
	/// Excel stand-in), with no "No excel installed." box.</summary>
	public class ExcelTests : IDisposable
	{
		public ExcelTests() { Recorded.Install(); }

		// Closes the sheet windows that the opened workbooks showed.
		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text.EndsWith(" - Excel")).ToList()) f.Close();
		}

		[Fact]
		public void ExcelExportAfterOpenWritesEveryPointRowAndOpensIt()
		{
			using (var form = Recorded.Start())
			{
				Recorded.Open(form, Recorded.Record("excel.dat", new DateTime(2024, 3, 5, 10, 0, 0), 12, 2, (c, k) => c * 10 + k));
				Assert.True(Ui.Get<Button>(form, "savebtn").Enabled);
				CheckedListBox columns = Ui.Get<CheckedListBox>(form, "columnCheckedListBox");
				for (int i = 0; i < columns.Items.Count; i++) columns.SetItemChecked(i, true);
				File.Delete(MainForm.APPLICATIONDATAFOLDER + "\\Result.csv");

				Assert.Empty(Ui.Driving(() => RecordedGraphTests.Press(form, "savebtn")));

				string[] lines = File.ReadAllLines(MainForm.APPLICATIONDATAFOLDER + "\\Result.csv");
				Assert.Equal(12, lines.Count(l => l.StartsWith("03/05/2024 10:00:")));
			}
		}

		[Fact]
		public void DailyReportIsWrittenAndOpened()
		{
			using (var form = new MainForm())
			{
				Assert.Empty(Ui.Driving(form.ExportDailyReport));
				Assert.StartsWith("Date,Chan,Start Time,", File.ReadAllText(MainForm.APPLICATIONDATAFOLDER + "\\DailyReport.csv"));
			}
		}
	}
}
