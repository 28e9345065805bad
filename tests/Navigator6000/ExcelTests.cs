using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>N11 Excel export and N13 daily report: the CSV is written and opened in Excel (the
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
		public void ExcelExportWritesEveryPointRowAndOpensIt()
		{
			using (var form = Recorded.Start()) // unregistered, Load opens the sample data file
			{
				CheckedListBox columns = Ui.Get<CheckedListBox>(form, "columnCheckedListBox");
				for (int i = 0; i < columns.Items.Count; i++) columns.SetItemChecked(i, true);

				Assert.Empty(Ui.Answering(() => Ui.Call(form, "excelButton_Click", form, EventArgs.Empty)));

				int points = Ui.Get<DB>(form, "MyDB").MyDataSet.Tables["Point"].Rows.Count;
				Assert.True(points > 0);
				Assert.True(File.ReadAllLines(MainForm.APPLICATIONDATAFOLDER + "\\Result.csv").Length > points);
			}
		}

		[Fact]
		public void DailyReportIsWrittenAndOpened()
		{
			using (var form = new MainForm())
			{
				Assert.Empty(Ui.Answering(form.ExportDailyReport));
				Assert.StartsWith("Date,Chan,Start Time,", File.ReadAllText(MainForm.APPLICATIONDATAFOLDER + "\\DailyReport.csv"));
			}
		}
	}
}
