/*
 * Writes hourly recording files, runs the daily report from the menu and reads back the CSV it
 * writes into the application data folder. The report has one row per day and channel, giving
 * start time, minimum, maximum, average and end time. It is also opened in a spreadsheet window,
 * which Dispose closes by its title.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>The daily report over the recorder's hourly files.</summary>
	public class RecordedReportTests : IDisposable
	{
		readonly MainForm form = Recorded.Start();

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text.EndsWith(" - Excel")).ToList()) f.Close();
			form.Dispose();
		}

		[Fact]
		public void DailyReportSummarisesEachDayOfTheHourlyFiles()
		{
			// the last hour of 5 March and the first of 6 March, a row a minute
			string first = Recorded.Record("daily.dat-2024-03-05-23.dat", new DateTime(2024, 3, 5, 23, 0, 0), TimeSpan.FromMinutes(1), 60, 1, (c, k) => k);
			Recorded.Record("daily.dat-2024-03-06-00.dat", new DateTime(2024, 3, 6, 0, 0, 0), TimeSpan.FromMinutes(1), 60, 1, (c, k) => 100 + k);
			// Values equal to k over minutes 0 to 59 give 0, 59 and an average of 29.5; the next
			// hour adds 100, giving 100, 159 and 129.5. Each time has an extra field after the
			// seconds, and each row ends with a comma.
			Assert.Equal(new[]
			{
				"Date,Chan,Start Time,Min,Max,Average,End Time",
				$"03/05/2024,1,23:00:00:00,{F(0)},{F(59)},{F(29.5f)},23:59:00:00,",
				$"03/06/2024,1,00:00:00:00,{F(100)},{F(159)},{F(129.5f)},00:59:00:00,",
			}, Report(first));
			// The finished report is opened in a window titled after the CSV file.
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "DailyReport.csv - Excel");
		}

		[Fact]
		public void DailyReportLeavesOutAReadingWithNoValue()
		{
			// 0 to 9 with no value (NaN) at 5: the sum 40 over 9 readings
			string file = Recorded.Record("nan.dat-2024-03-07-10.dat", new DateTime(2024, 3, 7, 10, 0, 0), TimeSpan.FromMinutes(1), 10, 1, (c, k) => k == 5 ? float.NaN : k);
			// Index 1 is the only day row after the header. The missing reading changes only the
			// average; the minimum and maximum stay 0 and 9.
			Assert.Equal($"03/07/2024,1,10:00:00:00,{F(0)},{F(9)},{F(40f / 9)},10:09:00:00,", Report(file)[1]);
		}

		/// <summary>
		/// Formats with the program's own decimal count so the expected text matches its rounding;
		/// with 3 decimals, for example, 29.5 becomes 29.500.
		/// </summary>
		static string F(float v) => v.ToString("F" + MainForm.Decimals);

		string[] Report(string first)
		{
			string report = MainForm.APPLICATIONDATAFOLDER + "\\DailyReport.csv";
			// The old report is removed so the lines read back come only from this run.
			File.Delete(report);

			// BeginInvoke queues the steps until the dialog's own modal loop is running.
			// fileopenbtn raises the file dialog, which is answered with the first hourly file and
			// fills the list; every listed file is then selected before OK.
			var messages = Ui.Driving(() => Ui.Get<MenuItem>(form, "dailyreportmenuItem").PerformClick(), DialogResult.OK,
				(typeof(AppOpenFileDlg), f => f.BeginInvoke((Action)(() =>
				{
					var dlg = (AppOpenFileDlg)f;
					dlg.fileopenbtn.PerformClick();
					for (int i = 0; i < dlg.filelistBox.Items.Count; i++) dlg.filelistBox.SetSelected(i, true);
					dlg.okbtn.PerformClick();
				}))),
				Ui.FileDialogAnswer(first));

			// The report must run without any message box.
			Assert.Empty(messages);
			return File.ReadAllLines(report);
		}
	}
}
